using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheStartBootsIntoTheMenuAndShowsItsLabelsAndState()
	{
		Run("step 5");
		string screen = Game.Show();
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Contains("Label-Title: TITLE", screen);
		Assert.Contains("mode story | gold 0 | plays 5/5 | unlock 0", screen);
		NoErrors();
	}
}
