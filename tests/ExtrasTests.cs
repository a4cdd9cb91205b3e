/*
 * Exercises the game's extras through the shared GameTest harness: each test boots a fresh game on
 * its own save file, advances frames with Step, feeds typed commands through Run or Click, and
 * asserts on scene objects found by name. The tests cover screen-size layout, the spinning and
 * pulsing effects, stage audio, three demo scenes loaded by command, the debug gold grant and the
 * debug stage selector. Every test ends with NoErrors, so an error logged by the game fails the
 * test even when every assertion passes.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Issue 10: layout helpers, effects, audio, the three demos and the debug tools.</summary>
public class ExtrasTests : GameTest
{
	[Fact]
	public void TheLayoutFollowsTheScreenSize()
	{
		// The size is set before any frame runs so the first layout pass sees 640x480. The finally
		// block restores 960x640 because the world is static and shared, and later tests expect
		// that size.
		Screen.SetResolution(640, 480, false);
		try
		{
			Step(150);
			Assert.Equal(960, Find("UI Root").GetComponent<UIRoot>().manualHeight);
			// The menu root's scale is the width ratio 640 / 854 ≈ 0.7494, compared to four
			// places. At 1280x720 below, it is exactly 1.
			Assert.Equal(640 / 854f, Find("Panel-MenuRoot").transform.localScale.x, 4);
			// Anchored panels land on half the screen size. At 640x480 the bottom edge is y -240
			// and the right edge is x 320.
			Assert.Equal(new Vector3(0, -240, 0), At("Label-Hint"));
			Assert.Equal(new Vector3(320, -240, 0), At("Panel-BottomRight"));
			// The top-left y of 192 is the top edge 240 less the 48 the top HUD drops while ads
			// show, as checked in TheTopHudSits48PixelsLowerWhileAdsShow.
			Assert.Equal(new Vector3(-320, 192, 0), At("Panel-TopLeft"));
			Assert.Equal(new Vector3(-1.28f, -1.28f, 0), At("Slider-Stamina"));
			Screen.SetResolution(1280, 720, false);
			Restart();
			// After a restart, three frames are enough for the new size to reach the root height
			// and the menu scale.
			Step(3);
			Assert.Equal(720, Find("UI Root").GetComponent<UIRoot>().manualHeight);
			Assert.Equal(1f, Find("Panel-MenuRoot").transform.localScale.x, 4);
			NoErrors();
		}
		finally { Screen.SetResolution(960, 640, false); }
	}

	[Fact]
	public void TheEffectsSpinPulseAndFollowTheRig()
	{
		GameObject preloader = Find("Preloader");
		Step(1);
		// One frame in, the preloader's yaw equals 10 degrees per second of game time, so the
		// check holds whatever the frame length is.
		Assert.Equal(10 * Time.time, preloader.transform.eulerAngles.y, 3);
		Assert.Equal("Main", Application.loadedLevelName);
		Step(1);
		Vector3 title = At("Label-Title");
		// The title starts within 2 units of the origin on both axes and has moved one frame
		// later, which shows the pulse is running.
		Assert.InRange(title.x, 0, 2);
		Assert.InRange(title.y, 0, 2);
		Step(1);
		Assert.NotEqual(title, At("Label-Title"));
		ToMissions();
		StartMission();
		Light lamp = Find("Lamp").GetComponent<Light>();
		// The lamp's green channel is 0.25 + 0.25·sin(0.25·fixedTime), so it stays between 0 and
		// 0.5; at fixedTime 0 it is 0.25. The ambient light copies the lamp's colour.
		Assert.Equal(Mathf.Sin(Time.fixedTime * 0.25f) * 0.25f + 0.25f, lamp.color.g, 4);
		Assert.Equal(lamp.color, RenderSettings.ambientLight);
		float item = Find("Item-1").transform.eulerAngles.y;
		Step(60);
		// Sixty frames add 90 degrees to the item's yaw, wrapped into 0..360; for example, 300
		// becomes 30.
		Assert.Equal((item + 90) % 360, Find("Item-1").transform.eulerAngles.y, 1);
		// A drag from x 700 to 800 turns the camera rig, and the character's root joint must end
		// on the same world yaw.
		Run("touch 700 300", "step 1", "touch 800 300", "step 5", "touch off", "step 1");
		float yaw = Find("CameraRoot").transform.localEulerAngles.y;
		Assert.NotEqual(0f, yaw);
		Assert.Equal(yaw, Find("RootJoint").transform.eulerAngles.y, 3);
		NoErrors();
	}

	[Fact]
	public void TheStagePlaysTheMuzzleSoundOnAShotAndFootstepsOnTheMoveClip()
	{
		ToMissions();
		StartMission();
		// The tap at (480, 377) fires the handgun. The character's own source stays silent until
		// the stick walks it for 30 frames.
		Run("tap 480 377", "step 30");
		Assert.Equal("Handgun_P226-shot", Find("Handgun_P226(Clone)").GetComponent<AudioSource>().lastPlayed.name);
		Assert.Null(Find("Jeff_Prefab").GetComponent<AudioSource>().lastPlayed);
		Run("stick 0 1", "step 30", "stick 0 0");
		Assert.Equal("FootStep", Find("Jeff_Prefab").GetComponent<AudioSource>().lastPlayed.name);
		NoErrors();
	}

	[Fact]
	public void ClickingTheDummyFiresAtItsRateUntilItsHealthRunsOut()
	{
		Step(2);
		Run("load DemoCombat", "step 1");
		Assert.Equal("RWeapon", Find("Gun").transform.parent.name);
		// The mouse is held at the screen centre (480, 320). After 25 frames the dummy's health is
		// in 7..9 and a bullet is in flight.
		Run("mouse 480 320", "step 25");
		Assert.InRange(Find("Dummy").GetComponent<Health>().currentHealth, 7, 9);
		Assert.InRange(Find("Bullet(Clone)").transform.position.z, -4.9f, 5);
		// The number of GUI entries drawn rises from 2 to 4 between these two checks.
		Assert.Equal(2, GUI.drawn.Count);
		Step(40);
		Assert.InRange(Find("Dummy").GetComponent<Health>().currentHealth, 1, 7);
		Assert.Equal(4, GUI.drawn.Count);
		Step(180);
		// Within 180 more frames the dummy is destroyed and the gun's audio stops. Leftover
		// bullets are gone 40 frames after that.
		Assert.Null(Find("Dummy"));
		Assert.False(Find("Gun").GetComponent<AudioSource>().isPlaying);
		Step(40);
		Assert.Null(Find("Bullet(Clone)"));
		NoErrors();
	}

	[Fact]
	public void PickupsFillTheFirstEmptySlotAndAFullInventoryKeepsItsList()
	{
		Step(2);
		Run("load DemoInventory", "step 1");
		Inventory inventory = Find("Player").GetComponent<Inventory>();
		// Each "move 0 3" walks onto one pickup. The first pickup fills slot 0 with id 100 and
		// leaves slot 1 empty at -1.
		Run("move 0 3", "step 1");
		Assert.Equal(new[] { 100, -1 }, inventory.items);
		Assert.Null(Find("Pickup-1"));
		// The second pickup fills the last empty slot. The third pickup is still taken off the
		// field, but the list stays {100, 101}.
		Run("move 0 3", "move 0 3", "step 1");
		Assert.Equal(new[] { 100, 101 }, inventory.items);
		Assert.Null(Find("Pickup-3"));
		Assert.Equal(new[] { "[Open Inventory]" }, GUI.drawn);
		// The GUI click at (20, 20) swaps the button caption and lists each held id.
		Run("gui 20 20", "step 2");
		Assert.Equal(new[] { "[Close Inventory]", "100", "101" }, GUI.drawn);
		NoErrors();
	}

	[Fact]
	public void KnownIdsAreEquippedAtStartAndUnknownOnesSkippedWithAWarning()
	{
		Step(2);
		// The log writer is attached only around the demo load, so it catches just the load's
		// warning.
		StringWriter log = new StringWriter();
		Host.Log = log;
		Run("load DemoEquip", "step 1");
		Host.Log = null;
		GameObject knight = Find("Knight");
		InvGameItem[] slots = knight.GetComponent<InvEquipment>().equippedItems;
		Assert.Equal("Sword", slots[(int)InvBaseItem.Slot.Weapon].baseItem.name);
		Assert.InRange(slots[(int)InvBaseItem.Slot.Weapon].itemLevel, 1, 10);
		Assert.Equal(5, slots[(int)InvBaseItem.Slot.Shield].itemLevel);
		Assert.Contains("Can't resolve the item ID of 99", log.ToString());
		Assert.Null(knight.GetComponent<EquipItems>());
		// Swapping in an empty slot array lets the check confirm that the random-equip button
		// fills exactly one slot.
		knight.GetComponent<InvEquipment>().equippedItems = slots = new InvGameItem[slots.Length];
		Click("Button-EquipRandom");
		Assert.Single(slots, s => s != null);
		NoErrors();
	}

	[Fact]
	public void TheDebugGoldGrantArrivesAboutASecondAfterTheClickAndRedrawsTheLabel()
	{
		Step(30);
		Click("Button-Debug10");
		// The grant lands between 55 and 63 frames after the click: money is still 0 at 55 and
		// 1000 at 63.
		Step(55);
		Assert.Equal(0, GP.Z_Money);
		Step(8);
		Assert.Equal(1000, GP.Z_Money);
		Assert.Equal("1000 GOLD", Text("Label-Gold"));
		NoErrors();
	}

	[Fact]
	public void TheStageSelectCyclesBothWaysAndShowsItsHelp()
	{
		Step(2);
		Assert.Equal("st01_day", GP.LatestLevel);
		// Traced through the presses, key 1 from index 0 wraps back to st02_day, and key 2 walks
		// st02_day, st01_day, st01_night, st02_day, st01_day. That order is a three-stage cycle
		// that wraps at both ends.
		Run("key 1", "step 1");
		Assert.Equal("st02_day", GP.LatestLevel);
		Run("key 2", "step 1", "key 2", "step 1");
		Assert.Equal("st01_night", GP.LatestLevel);
		Run("key 2", "step 1", "key 2", "step 1");
		Assert.Equal("st01_day", GP.LatestLevel);
		Assert.Contains("[ 0 ] Stage Index", Find("DebugStageSelect").GetComponent<GUIText>().text);
		// Key H replaces the whole text with the help line.
		Run("key H", "step 1");
		Assert.Equal("[1]Prev Stage,[2]Next Stage\n-- Debug: key[h] is help --", Find("DebugStageSelect").GetComponent<GUIText>().text);
		NoErrors();
	}
}
