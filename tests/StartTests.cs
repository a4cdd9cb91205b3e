/*
 * Checks the boot: one step loads Main, the preference object stays the same instance across
 * steps, and the screen shows the title and the starting state.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheStartBootsIntoTheMenuOnceAndShowsItsLabelsAndState()
	{
		Assert.NotNull(Find("Preloader"));
		Run("step 1");
		Assert.Equal("Main", Application.loadedLevelName);
		GameObject prefs = Find("PlayerPreferenceObject");
		Run("step 10");
		Assert.Same(prefs, Find("PlayerPreferenceObject"));
		string screen = Game.Show();
		Assert.Contains("Label-Title: TITLE", screen);
		Assert.Contains("mode story | gold 0 | plays 5/5 | unlock 0", screen);
		NoErrors();
	}
}
