/*
 * Checks stage progress: what reaching the goal pays and saves, the result screen's count-up,
 * replays of a cleared stage, a stage never cleared, and the stage timer. A stage record is read
 * straight from PlayerPrefs under the stage code as three fields split on '|': the item-picked
 * code, the best clear time and the grade. Move commands walk the player onto items, chat triggers
 * and the goal. Money, unlock level and record are asserted after each clear.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>Issue 3 (GamePreferenceScript's duties) and issue 7 jobs 1-3 (the stage clear, the result, a replay).</summary>
public class ProgressTests : GameTest
{
	static readonly Vector3 Off = new Vector3(0, -2000, 0);

	/// <summary>The stage record kept under its code: items, best time, grade.</summary>
	static string[] Record(string stage) { return PlayerPrefs.GetString(stage).Split('|'); }

	/// <summary>
	/// Parsing with the invariant culture reads a '.' decimal separator the same way under any
	/// locale.
	/// </summary>
	static float BestTime(string[] record) { return float.Parse(record[1], CultureInfo.InvariantCulture); }

	[Fact]
	public void ReachingTheGoalPaysEachItemAndTheFirstClearStoresTheRecordOnceAndTheReplayHasNoItems()
	{
		ToMissions();
		StartMission();
		// These moves pick up items 1 and 2 and then trigger a chat, which must be paged before
		// the walk on to the goal.
		Run("move 3 6", "step 30", "move -6 8", "step 60", "move 3 6", "step 1");
		Assert.Equal("A noise behind the fence.\\nSomething is coming.", Text("Label-Chat"));
		Click("Button-NextSentence");
		Run("move 0 20", "step 1");
		// Each of the two items pays 1 gold and the first clear pays 1 more, so the total is 3.
		// The clear also raises the unlock level to 102 and makes the axe owned.
		Assert.Equal(3, GP.Z_Money);
		Assert.Equal(102, GP.StageUnlockLevel);
		Assert.Equal(1, GP.AxeProperties[3]);
		string[] record = Record("M1-1");
		// Items 1 and 2 show as Y in the eight-place code.
		Assert.Equal("Y_Y_N_N_N_N_N_N", record[0]);
		Assert.InRange(BestTime(record), 0.01f, 3f);
		Assert.Equal("1", record[2]);
		// Back into the goal while the result counts: the clear does not run again.
		Step(240);
		Run("move 0 -10", "step 1", "move 0 10", "step 1");
		// After 240 frames the health line has counted up past 0, and the money is still 3.
		Assert.NotEqual("0", Text("Label-ResultHealth"));
		Assert.Equal(3, GP.Z_Money);
		Assert.Equal("3 GOLD", Text("Label-GoldHUD"));
		Restart();
		ToMissions();
		Assert.Equal(3, GP.Z_Money);
		Assert.Equal(1, GP.AxeProperties[3]);
		// With unlock level 102 saved, mission 2 now opens its ask panel.
		Click("Button-Mission-2");
		Assert.Equal(Vector3.zero, At("Panel-Ask"));
		Click("Button-AskCancel");
		StartMission();
		Step(30);
		// Items taken on the first clear are not spawned again on a replay.
		Assert.Null(Find("Item-1"));
		Assert.Null(Find("Item-2"));
		NoErrors();
	}

	[Fact]
	public void TheResultCountsEachLabelUpInTurnAfterItsPauseAndShowsTheGrade()
	{
		ToMissions();
		StartMission();
		Run("tap 480 377", "step 90");	// three hits of 10 kill Zombie-1
		Run("move 0 40", "step 1");
		Assert.Equal(Vector3.zero, At("Panel-Result"));
		// The health line is (health + timer) × 100, with both truncated to int; for example, 95
		// health and 290.6 seconds give 38500. The stage bonus is 5000, and the total adds the 30
		// attack points.
		int health = ((int)GP.PlayerHealth + (int)GP.PlayerPlayTimer) * 100;
		string[] labels = { "Label-ResultAttack", "Label-ResultHealth", "Label-ResultStage", "Label-ResultTotal" };
		string[] final = { "30", health.ToString(), "5000", (30 + health + 5000).ToString() };
		int[] first = new int[4], done = new int[4];
		// Over 900 frames, first[i] records the frame a label leaves 0 and done[i] the frame it
		// reaches its final text.
		for (int frame = 1; frame <= 900; frame++)
		{
			Step(1);
			for (int i = 0; i < 4; i++)
			{
				if (first[i] == 0 && Text(labels[i]) != "0") first[i] = frame;
				if (done[i] == 0 && Text(labels[i]) == final[i]) done[i] = frame;
			}
		}
		// The attack line starts about 90 frames after the result shows. Each later line starts
		// about 90 frames after the one before it finishes, and each line takes more than 10
		// frames to count.
		Assert.InRange(first[0], 89, 92);
		for (int i = 0; i < 4; i++)
		{
			Assert.True(done[i] > first[i] + 10, labels[i] + " counts up over frames");
			if (i > 0) Assert.InRange(first[i] - done[i - 1], 89, 92);
		}
		// Grade 1 brings the first gold icon forward to z -20 and keeps the second back at z 300.
		Assert.Equal(-20, At("Icon-Gold0").z);
		Assert.Equal(300, At("Icon-Gold1").z);
		Click("Button-ResultBack");
		StartMission();
		// A new start clears the stage points to 0.
		Assert.Equal(0, GP.CurrentStagePoint);
		NoErrors();
	}

	[Fact]
	public void ReplayingAClearedStageLoadsItsRecordKeepsTheBestTimeAndPaysNoFirstClearGold()
	{
		ToMissions();
		StartMission();
		Run("move 0 40", "step 1");
		// A clear with no items pays only the first-clear gold of 1.
		Assert.Equal(1, GP.Z_Money);
		float best = BestTime(Record("M1-1"));
		Click("Button-ResultBack");
		StartMission();
		Assert.Equal("N_N_N_N_N_N_N_N", GP.CurrentStage_ItemPickedCode);
		// The replay loads the cleared stage's best time and grade 1, but its item code starts as
		// all N.
		Assert.Equal(best, GP.CurrentStage_BestClearTime);
		Assert.Equal(1, GP.CurrentStage_ClearGrade);
		Step(120);
		Run("move 3 6", "step 1", "move -3 34", "step 1");
		// After a 120-frame wait the replay is slower, so the best time stays. Item 1 pays 1 gold
		// and no first-clear gold is added, which makes 2.
		Assert.Equal(2, GP.Z_Money);
		string[] record = Record("M1-1");
		Assert.Equal("Y_N_N_N_N_N_N_N", record[0]);
		Assert.Equal(best, BestTime(record));
		Assert.Equal("1", record[2]);
		NoErrors();
	}

	[Fact]
	public void AStageNeverClearedStartsWithNoItemsNoBestTimeAndGradeZero()
	{
		ToMissions();
		StartMission();
		Assert.Equal("M1-1", GP.CurrentStage_StageCode);
		Assert.Equal("N_N_N_N_N_N_N_N", GP.CurrentStage_ItemPickedCode);
		// An uncleared stage's best time starts at float.MaxValue, so any first clear time beats
		// it.
		Assert.Equal(float.MaxValue, GP.CurrentStage_BestClearTime);
		Assert.Equal(0, GP.CurrentStage_ClearGrade);
		Run("move 3 6", "step 1", "move -3 34", "step 1");
		Click("Button-ResultBack");
		Click("Button-Mission-2");
		Click("Button-AskYes");
		Click("Button-StartGame");
		// Six hundred frames cover the load of mission 2.
		Step(600);
		Assert.Equal("M1-2", GP.CurrentStage_StageCode);
		Assert.Equal("N_N_N_N_N_N_N_N", GP.CurrentStage_ItemPickedCode);
		Assert.Equal(float.MaxValue, GP.CurrentStage_BestClearTime);
		Assert.Equal(0, GP.CurrentStage_ClearGrade);
		Assert.NotNull(Find("Item-1"));
		NoErrors();
	}

	[Fact]
	public void TheStageTimerCountsOnlyWhileNoChatOrClearHoldsIt()
	{
		ToMissions();
		StartMission();
		float t = GP.PlayerPlayTimer;
		Step(60);
		Assert.InRange(t - GP.PlayerPlayTimer, 0.95f, 1.05f);
		Run("move 0 20", "step 1");
		t = GP.PlayerPlayTimer;
		Step(120);
		Assert.Equal(t, GP.PlayerPlayTimer);
		Click("Button-NextSentence");
		Step(60);
		Assert.InRange(t - GP.PlayerPlayTimer, 0.95f, 1.05f);
		Run("move 0 20", "step 1");
		t = GP.PlayerPlayTimer;
		Step(120);
		Assert.Equal(t, GP.PlayerPlayTimer);
		NoErrors();
	}
}
