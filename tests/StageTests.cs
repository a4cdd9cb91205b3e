/*
 * Drives the story stage with scripted input (stick, touches, taps, button clicks) and stepped
 * frames, then checks the rig, the player model, the zombies, the ammo and timer values and the
 * HUD panels. Most tests enter a fresh mission with ToMissions and StartMission; the crossbow
 * tests use StartWithCrossbow, which also pages out of the intro chat. Time is counted in steps,
 * and the timer assertions show about 60 steps to one second of play. The helpers at the top look
 * objects up by name on every call, so they see whatever object holds that name at that moment,
 * and every test ends with NoErrors.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>Issue 6: playing a running story stage, from the stick and the HUD buttons to death.</summary>
public class StageTests : GameTest
{
	static Transform Rig { get { return Find("CameraRoot").transform; } }
	static PlayerBaseScript Jeff { get { return Find("Jeff_Prefab").GetComponent<PlayerBaseScript>(); } }
	static EnemyScript Zombie(string name) { return Find(name).GetComponent<EnemyScript>(); }
	/// <summary>
	/// Reads the player model's Animation component, which is true only while the named clip is
	/// running and false once it has ended.
	/// </summary>
	static bool Playing(string clip) { return Find("Jeff_Prefab").animation.IsPlaying(clip); }
	/// <summary>
	/// Maps eulerAngles.y from 0–360 into -180–180 so that a right turn reads negative. For
	/// example, 285 becomes -75 and 15 stays 15.
	/// </summary>
	static float Yaw { get { float y = Rig.eulerAngles.y; return y > 180 ? y - 360 : y; } }
	/// <summary>
	/// The pad's texture is turned off while a chat or the pause panel freezes play, as the chat
	/// and pause tests assert.
	/// </summary>
	static bool PadOn { get { return Find("VirtualGamePad").guiTexture.enabled; } }

	/// <summary>Taps where a point of the world shows on screen.</summary>
	static void TapOn(Vector3 world)
	{
		// WorldToScreenPoint gives the pixel position of the point in the main camera's view. The
		// invariant culture keeps a dot as the decimal separator in the command text under any
		// locale.
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y));
	}

	/// <summary>Into the stage with the crossbow paged into the hand.</summary>
	static void StartWithCrossbow()
	{
		ToMissions();
		// The flag at index 3 is set before the gun page opens. With it, the single GunNext click
		// puts the crossbow in the hand, as the crossbow test asserts.
		GP.CrossBowProperties[3] = 1;
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-GunNext");
		Click("Button-StartGame");
		// Ten steps let the stage come up. The two NextSentence clicks then page through the intro
		// chat, which would otherwise keep play frozen.
		Step(10);
		Click("Button-NextSentence");
		Click("Button-NextSentence");
		Step(1);
	}

	[Fact]
	public void TheStickMovesTheRigInItsFacingAndAFingerOnTheTurnAreaTurnsIt()
	{
		ToMissions();
		StartMission();
		// The timer is saved here so that the drain over the next second can be measured.
		float timer = GP.PlayerPlayTimer;
		Run("stick 0 1");
		// Sixty steps are about one second, so at crouch speed, 0.6 × 5, the rig covers about 3
		// units along z.
		Step(60);
		Assert.InRange(Rig.position.z, 2.8f, 3.05f);	// crouched: 0.6 × 5 a second
		Assert.Equal(1f, Rig.position.y, 3);
		Assert.InRange(timer - GP.PlayerPlayTimer, 0.95f, 1.05f);	// the clock only: crouching costs no stamina
		// The player model stands exactly where the rig is.
		Assert.Equal(Rig.position, Find("Jeff_Prefab").transform.position);
		Assert.True(Playing("B_Move_Crouch_copy"));
		// The stick is released so that only the turn touch acts. Holding the touch for 61 steps
		// turns the rig about 75°.
		Run("stick 0 0", "touch 800 300");
		Step(61);
		Run("touch off");
		Step(1);
		Assert.True(Playing("B_Idle_Crouch_copy"));
		float yaw = Yaw;
		Assert.InRange(yaw, -76f, -74f);	// 75° a second right of the area's centre
		Vector3 from = Rig.position;
		Run("stick 0 1");
		Step(30);
		Vector3 way = Rig.position - from;
		// Atan2(x, z) gives the heading in Unity's yaw convention, where 0 points along +z and
		// positive turns toward +x. The walked direction must therefore match the turned yaw to
		// within a degree.
		Assert.InRange((float)System.Math.Atan2(way.x, way.z) * Mathf.Rad2Deg, yaw - 1, yaw + 1);
		Assert.Equal(1f, Rig.position.y, 3);
		Run("stick 0 0");
		// Lifted to y 4 with no input, the rig is back at height 1 a second later.
		Rig.position = new Vector3(0, 4, 0);
		Step(60);
		Assert.Equal(1f, Rig.position.y, 3);
		NoErrors();
	}

	[Fact]
	public void RunningDrainsTheTimerByDistanceAndMovingClearsTheTarget()
	{
		ToMissions();
		StartMission();
		// This tap point selects Zombie-1, and other tests reuse it for the same target.
		Run("tap 480 377");
		Assert.Equal("Zombie-1", GP.PlayerAttackTarget.name);
		// Standing is the pose whose run costs the timer by distance, while crouching costs only
		// the clock.
		Click("Button-PoseUp");
		float timer = GP.PlayerPlayTimer;
		Run("stick 1 0");
		Step(60);
		Assert.Null(GP.PlayerAttackTarget);
		Assert.InRange(Rig.position.x, 4.7f, 5.05f);
		// For example, about 5 units run plus one second of clock takes about 6 off the timer.
		Assert.InRange(timer - GP.PlayerPlayTimer, Rig.position.x + 0.95f, Rig.position.x + 1.05f);	// distance and the clock
		Assert.Equal(100f, GP.PlayerHealth);
		// Thirty is the zombie's full health, so moving away fired nothing at it.
		Assert.Equal(30f, Zombie("Zombie-1").Health);
		NoErrors();
	}

	[Fact]
	public void TheRotationButtonsTurnTheRigOppositeWaysAndTheInvertOptionFlipsThem()
	{
		ToMissions();
		StartMission();
		Click("Button-RotateLeft");
		Step(1);
		float left = Yaw;
		// Right is clicked twice so that the yaw passes back through zero and ends negative.
		Click("Button-RotateRight");
		Step(1);
		Click("Button-RotateRight");
		Step(1);
		float right = Yaw;
		Assert.True(left > 0.5f && right < -0.5f, left + " then " + right);
		// With invert on, the left button now lowers the yaw, pushing it further past the last
		// right turn.
		Click("Checkbox-CameraInvert");
		Step(1);
		Click("Button-RotateLeft");
		Step(1);
		Assert.True(Yaw < right - 0.5f, "inverted left turned to " + Yaw);
		NoErrors();
	}

	[Fact]
	public void ThePoseButtonsKeepThePoseFromStandToProneWithItsSpeedAndClips()
	{
		ToMissions();
		StartMission();
		CameraControlScript rig = Rig.GetComponent<CameraControlScript>();
		// Pose state 1 is the crouch the stage starts in, 2 is prone and 0 is stand.
		Assert.Equal(1, rig.poseState);
		// Three clicks down from crouch stop at prone, because the extra clicks leave the state at
		// 2.
		for (int i = 0; i < 3; i++) Click("Button-PoseDown");
		Assert.Equal(2, rig.poseState);
		Run("stick 0 1");
		Step(60);
		Assert.InRange(Rig.position.z, 0.9f, 1.02f);	// prone: 0.2 × 5 a second
		Assert.True(Playing("B_Move_Lay_copy"));
		// Three clicks up from prone end at 0, the standing pose.
		for (int i = 0; i < 3; i++) Click("Button-PoseUp");
		Assert.Equal(0, rig.poseState);
		Step(60);
		// Standing moves the rig 5 units a second, so from about 1 it reaches about 6.
		Assert.InRange(Rig.position.z, 5.8f, 6.05f);
		Assert.True(Playing("B_Move_Stand_copy"));
		Run("stick 0 0");
		// Five steps after the stick is released, the idle clip has taken over.
		Step(5);
		Assert.True(Playing("B_Idle_Stand_copy"));
		// A swipe down the pose area, lifted while the stick is held, steps its pose index once.
		Run("touch 80 600", "step 1", "touch 80 400", "step 1", "stick 0.5 0", "step 1", "touch off", "step 1");
		Assert.Equal(1, Find("PoseSlideArea").GetComponent<PlayerPoseSlideAreaScript>().poseIndex);
		NoErrors();
	}

	[Fact]
	public void ATappedZombieIsShotOnTheFireRateGateUntilItDiesThenThePlayerStops()
	{
		ToMissions();
		StartMission();
		Run("tap 480 377");
		Assert.Equal("Zombie-1", GP.PlayerAttackTarget.name);
		// One handgun shot lands within 20 steps. The magazine goes from 12 to 11, and 30 health
		// minus 10 damage leaves 20, which the HUD's target value mirrors.
		Step(20);
		Assert.Equal(11, GP.BulletCount_RemainNumber);
		Assert.Equal(20f, Zombie("Zombie-1").Health);
		Assert.Equal(20f, GP.TargetEnemyHealth);
		Assert.True(Playing("B_ShotPose_Crouch_copy"));
		Step(15);
		Assert.Equal(11, GP.BulletCount_RemainNumber);	// the handgun fires every 0.4 s
		// The next two shots take the zombie's health from 20 to 10 and then to 0.
		Step(60);
		Assert.Equal(0f, Zombie("Zombie-1").Health);
		Assert.Equal(0f, GP.TargetEnemyHealth);
		// Tapping the dead zombie fires nothing more. Three shots in all leave 9 of 12 rounds, and
		// the player returns to crouched idle.
		Run("tap 480 377");
		Step(120);
		Assert.Equal(9, GP.BulletCount_RemainNumber);
		Assert.Equal("9 / 12", Text("Label-Ammo"));
		Assert.True(Playing("B_Idle_Crouch_copy"));
		NoErrors();
	}

	[Fact]
	public void AZombieOutOfRangeIsNotShotAndOneInRangeIsFacedAndShot()
	{
		ToMissions();
		StartMission();
		// Zombie-2 becomes the target but is out of range, so a second of waiting leaves its 30
		// health.
		TapOn(Find("Zombie-2").transform.position);
		Assert.Equal("Zombie-2", GP.PlayerAttackTarget.name);
		Step(60);
		Assert.Equal(30f, Zombie("Zombie-2").Health);
		// After this move the same zombie is in range, and one shot in 20 steps takes it to 20.
		Run("move 0 1");
		Step(1);
		TapOn(Find("Zombie-2").transform.position);
		Step(20);
		Assert.Equal(20f, Zombie("Zombie-2").Health);
		// Because eulerAngles.y lies in 0–360, subtracting 360 shows that the player turned about
		// 24° toward negative yaw (a y of about 336) to face it.
		Assert.InRange(Find("Jeff_Prefab").transform.eulerAngles.y - 360, -25f, -23f);
		NoErrors();
	}

	[Fact]
	public void AnEmptyMagazineReloadsFromTheReserveForAboutOneSecondThenFiresOn()
	{
		ToMissions();
		StartMission();
		// With one round left, the first shot empties the magazine and starts a reload.
		GP.BulletCount_RemainNumber = 1;
		Run("tap 480 377");
		Step(60);
		Assert.True(GP.BulletCount_Reloading);
		Assert.Equal(0, GP.BulletCount_RemainNumber);
		Assert.Equal(20f, Zombie("Zombie-1").Health);
		// After fifty more steps the reload is still running and the reserve is still 48, so
		// rounds leave the reserve only when the reload completes.
		Step(50);
		Assert.True(GP.BulletCount_Reloading);
		Assert.Equal(48, GP.BulletCount_CurrentTotalNumber);
		// By about 170 steps the reload is done. Taking 12 from 48 leaves 36, and two more shots,
		// 20 to 0, leave 10 in the magazine.
		Step(60);
		Assert.False(GP.BulletCount_Reloading);
		Assert.Equal(36, GP.BulletCount_CurrentTotalNumber);
		Assert.Equal(0f, Zombie("Zombie-1").Health);
		Assert.Equal(10, GP.BulletCount_RemainNumber);
		NoErrors();
	}

	[Fact]
	public void AShortReserveLoadsWhatIsLeftAndWithNothingLeftThePlayerOnlyAims()
	{
		ToMissions();
		StartMission();
		GP.BulletCount_RemainNumber = 1;
		// With one round in the magazine and one in reserve, the sequence runs: a shot (30 to 20),
		// a reload of the single round, a shot (20 to 10), and then nothing is left, so
		// BulletCount_Empty is set.
		GP.BulletCount_CurrentTotalNumber = 1;
		Run("tap 480 377");
		Step(150);
		Assert.Equal(0, GP.BulletCount_RemainNumber);
		Assert.Equal(0, GP.BulletCount_CurrentTotalNumber);
		Assert.Equal(10f, Zombie("Zombie-1").Health);
		Assert.True(GP.BulletCount_Empty);
		// With both counts at zero, the player holds the shot pose but deals no damage.
		Step(120);
		Assert.Equal(10f, Zombie("Zombie-1").Health);
		Assert.True(Playing("B_ShotPose_Crouch_copy"));
		NoErrors();
	}

	[Fact]
	public void ACrossbowArrowSticksInOneOfTheTargetsBones()
	{
		StartWithCrossbow();
		Assert.Equal("Crossbow(Clone)", Jeff.Weapon_R.name);
		Run("tap 480 377");
		// The loop stops on the first step where an arrow exists, so the next check sees it just
		// after launch.
		for (int i = 0; i < 90 && Find("Arrow(Clone)") == null; i++) Step(1);
		Transform arrow = Find("Arrow(Clone)").transform, target = Find("Zombie-1").transform;
		Assert.InRange(Vector3.Distance(arrow.position, Jeff.Weapon_R.transform.position), 0.09f, 0.11f);	// leaves the bow
		float left = Vector3.Distance(arrow.position, target.position);
		Step(1);
		Assert.Equal(0.8f * left, Vector3.Distance(arrow.position, target.position), 3);	// then flies a fifth of the way
		Step(90);
		Assert.Equal(0f, Zombie("Zombie-1").Health);
		// Once stuck, the arrow is parented to a bone transform whose own parent is the zombie.
		// The bone may be any of the four names.
		Transform bone = Find("Arrow(Clone)").transform.parent;
		Assert.Contains(bone.name, new[] { "Hips", "Berry", "chest", "Head" });
		Assert.Equal("Zombie-1", bone.parent.name);
		NoErrors();
	}

	[Fact]
	public void ACrossbowArrowWithNoBoneToStickInIsRemoved()
	{
		StartWithCrossbow();
		// This destroys every child of the zombie so that no bone remains. Object.Destroy takes
		// effect at the end of the frame, which is why a step is taken before the tap.
		foreach (Transform bone in Find("Zombie-1").transform) Object.Destroy(bone.gameObject);
		Step(1);
		Run("tap 480 377");
		Step(90);
		// The hit still kills the zombie, but the arrow has no bone to stick in and is removed.
		Assert.Equal(0f, Zombie("Zombie-1").Health);
		Assert.Null(Find("Arrow(Clone)"));
		NoErrors();
	}

	[Fact]
	public void TheBatSwingsOnlyWithinReachDamagingTheTargetAndCostingStamina()
	{
		ToMissions();
		StartMission();
		Click("Button-ToMelee");
		Run("tap 480 377");
		// From the start position the zombie is beyond the bat's reach, so it takes no damage.
		Step(60);
		Assert.Equal(30f, Zombie("Zombie-1").Health);
		Run("move 0 7.5");
		Step(1);
		float timer = GP.PlayerPlayTimer;
		TapOn(new Vector3(0, 1.8f, 9));
		// Forty steps hold one swing. The zombie's 30 health minus 20 bat damage leaves 10, and
		// the timer loses the swing's 3 plus about 40/60 ≈ 0.67 s of clock.
		Step(40);
		Assert.Equal(10f, Zombie("Zombie-1").Health);
		Assert.InRange(timer - GP.PlayerPlayTimer, 3.6f, 3.72f);	// a swing's 3 and the clock
		Step(60);
		Assert.Equal(0f, Zombie("Zombie-1").Health);
		timer = GP.PlayerPlayTimer;
		// Once the zombie is dead the bat stops swinging, so only the clock drains, about 1 per 60
		// steps.
		Step(60);
		Assert.InRange(timer - GP.PlayerPlayTimer, 0.95f, 1.05f);
		NoErrors();
	}

	[Fact]
	public void SwitchingToTheBatAndBackSwapsTheWeaponsAndKeepsTheGunsAmmo()
	{
		ToMissions();
		StartMission();
		Run("tap 480 377");
		// Twenty steps fire one shot first, so the magazine stands at 11 when the weapons swap.
		Step(20);
		Click("Button-ToMelee");
		Step(2);
		// The bat takes the right-hand slot under RWeapon, while the handgun moves to the Bag slot
		// on the Hips bone.
		Assert.Equal("Bat(Clone)", Jeff.Weapon_R.name);
		Assert.Equal("RWeapon", Jeff.Weapon_R.transform.parent.name);
		Assert.Equal("Handgun_P226(Clone)", Jeff.Bag.name);
		Assert.Equal("Hips", Jeff.Bag.transform.parent.name);
		Assert.Equal(20f, GP.BulletCount_DamageValue);
		Assert.Equal(-3, GP.MeleeDecreaseStaminaRate);
		Assert.Equal("---", Text("Label-Ammo"));
		// The gun panel is pushed back to z 100 and the melee panel is brought to (0, 0, -10).
		Assert.Equal(100f, At("Panel-WeaponChange-Gun").z);
		Assert.Equal(new Vector3(0, 0, -10), At("Panel-WeaponChange-Melee"));
		Click("Button-ToGun");
		Step(2);
		Assert.Equal("Handgun_P226(Clone)", Jeff.Weapon_R.name);
		// The handgun's damage of 10 returns, and its 11 / 12 and reserve of 48 are unchanged by
		// the time with the bat.
		Assert.Equal(10f, GP.BulletCount_DamageValue);
		Assert.Equal("11 / 12", Text("Label-Ammo"));
		Assert.Equal("48", Text("Label-AmmoTotal"));
		NoErrors();
	}

	[Fact]
	public void ANewStageStartsWithTheSwitchPanelsBackAndFreshAmmoFlags()
	{
		ToMissions();
		StartMission();
		GP.BulletCount_RemainNumber = 1;
		Run("tap 480 377");
		Step(60);
		Assert.True(GP.BulletCount_Reloading);
		GP.BulletCount_Empty = true;	// as a gun run dry leaves it
		// The stage is quit with the bat out, the panels swapped and both ammo flags true.
		Click("Button-ToMelee");
		Click("Button-Pause");
		Click("Button-QuitStage");
		Step(2);
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-StartGame");
		Step(10);
		Assert.Equal(Vector3.zero, Find("Panel-CharacterChat").transform.position);	// the next intro is on screen
		Run("click Button-NextSentence", "step 1", "click Button-NextSentence", "step 1");
		// The gun panel is in front again and both flags are false, so the first shot lands within
		// 20 steps, taking the magazine from 12 to 11.
		Assert.Equal(new Vector3(0, 0, -10), At("Panel-WeaponChange-Gun"));
		Assert.Equal(100f, At("Panel-WeaponChange-Melee").z);
		Assert.False(GP.BulletCount_Reloading);
		Assert.False(GP.BulletCount_Empty);
		Run("tap 480 377");
		Step(20);
		Assert.Equal(11, GP.BulletCount_RemainNumber);
		NoErrors();
	}

	[Fact]
	public void WalkingIntoPickupsAddsWithinTheCapsAndTheItemsGo()
	{
		ToMissions();
		StartMission();
		// These values sit below the caps so that each pickup's full amount shows.
		GP.PlayerHealth = 50;
		GP.BulletCount_CurrentTotalNumber = 20;
		// The spawner holds a dropped pickup, and after the walk it has no children left.
		Assert.Equal("Pickup-Drop(Clone)", Find("ItemSpawner").transform.GetChild(0).name);
		Run("move -6 3");
		Step(1);
		// The ammo pickup adds 20 rounds, taking the reserve from 20 to 40.
		Assert.Equal(40, GP.BulletCount_CurrentTotalNumber);
		Assert.Null(Find("Pickup-Ammo"));
		Run("move 12 0");
		Step(1);
		// The health pickup adds 30, taking health from 50 to 80.
		Assert.Equal(80f, GP.PlayerHealth);
		Assert.Null(Find("Pickup-Health"));
		Run("move 0 9");
		Step(1);
		// The stamina pickup brings the timer up to 300.
		Assert.InRange(GP.PlayerPlayTimer, 299.9f, 300f);
		Assert.Null(Find("Pickup-Stamina"));
		Run("move -12 8");
		Step(1);
		// The dropped pickup leaves the reserve at 48, the same cap the next test shows.
		Assert.Equal(48, GP.BulletCount_CurrentTotalNumber);
		Assert.Equal(0, Find("ItemSpawner").transform.childCount);
		NoErrors();
	}

	[Fact]
	public void AmmoPickedUpWithTheBatOutGoesToTheGunsReserveWithinItsCap()
	{
		ToMissions();
		StartMission();
		// Thirty plus the pickup's 20 would be 50, but the reserve stops at 48 even though the bat
		// is in hand.
		GP.BulletCount_CurrentTotalNumber = 30;
		Click("Button-ToMelee");
		Step(1);
		Run("move -6 3");
		Step(1);
		Assert.Null(Find("Pickup-Ammo"));
		Click("Button-ToGun");
		Step(2);
		Assert.Equal(48, GP.BulletCount_CurrentTotalNumber);
		// Switching back with rounds in reserve leaves the magazine full at 12.
		Assert.Equal(12, GP.BulletCount_RemainNumber);
		NoErrors();
	}

	[Fact]
	public void AnEmptyGunFiresAgainOnceAmmoIsPickedUp()
	{
		ToMissions();
		StartMission();
		// With the last round and an empty reserve, one shot is fired and then the gun is empty.
		GP.BulletCount_RemainNumber = 1;
		GP.BulletCount_CurrentTotalNumber = 0;
		Run("tap 480 377");
		Step(60);
		Assert.True(GP.BulletCount_Empty);
		// Walking over the ammo pickup and back puts 20 rounds into the empty reserve.
		Run("move -6 3");
		Run("move 6 -3");
		Step(1);
		Assert.Equal(20, GP.BulletCount_CurrentTotalNumber);
		Run("tap 480 377");
		Step(150);
		Assert.Equal(0f, Zombie("Zombie-1").Health);	// a reload from the picked-up rounds, then two shots
		// Twelve of the 20 rounds are loaded, and two shots leave 10.
		Assert.Equal(10, GP.BulletCount_RemainNumber);
		NoErrors();
	}

	[Fact]
	public void WalkingNorthSpawnsTwoZombiesAndOpensTheBarricadeAndTheDoor()
	{
		ToMissions();
		StartMission();
		// Crossing the spawn trigger removes it and adds two Zombie(Clone) objects under the level
		// root, each near x 0, z 30.
		Run("move 0 24");
		Step(1);
		Assert.Null(Find("Trigger-Spawn"));
		int spawned = 0;
		foreach (Transform t in Find("Level_Root_Object").transform)
			if (t.name == "Zombie(Clone)") { spawned++; Assert.InRange(t.position.x, -2f, 2f); Assert.InRange(t.position.z, 28f, 32f); }
		Assert.Equal(2, spawned);
		Run("move 0 7");
		Step(1);
		Assert.Null(Find("Barricade"));
		Run("move 0 3");
		Step(1);
		// The door plays its clip when triggered and is gone 60 steps later.
		Assert.True(Find("Door").animation.IsPlaying("PlayClipFromTrigger"));
		Step(60);
		Assert.Null(Find("Door"));
		NoErrors();
	}

	[Fact]
	public void BothSwitchesRevealTheKeyWithItsMessageAndTheMessageTriggerSpeaksOnce()
	{
		ToMissions();
		StartMission();
		// With only one switch on, the key stays parked at y -50.
		Run("move -9 8");
		Step(12);
		Assert.Equal(-50f, Find("Key-Item").transform.position.y);
		Run("move 18 0");
		Step(12);
		Assert.Equal(new Vector3(0, 1, 16), Find("Key-Item").transform.position);
		Step(10);
		// The expected text holds a literal backslash followed by n, as the escaped string shows.
		Assert.Equal("Both switches are on.\\nThe key is out.", Text("Label-Chat"));
		Click("Button-NextSentence");
		Run("move -9 12");
		Step(1);
		Assert.Equal("A noise behind the fence.\\nSomething is coming.", Text("Label-Chat"));
		Click("Button-NextSentence");
		// Crossing the message trigger a second time leaves the speed rate at 1, so no second chat
		// freezes play.
		Run("move 0 -3", "move 0 3");
		Step(1);
		Assert.Equal(1f, GP.InGameSpeedRate);
		NoErrors();
	}

	[Fact]
	public void TheExitShowsOnceBothZombiesAreDeadAndTheHouseHidesItsRoofWhileInside()
	{
		ToMissions();
		StartMission();
		Run("tap 480 377");
		// After 120 steps of fire Zombie-1 is dead, but the exit sign stays at y -50 while
		// Zombie-2 is still there.
		Step(120);
		Assert.Equal(0f, Zombie("Zombie-1").Health);
		Assert.Equal(-50f, Find("Exit-Sign").transform.position.y);
		// Destroying Zombie-2 counts as the second death, and two steps later the sign stands at
		// (2, 1, 30).
		Object.Destroy(Find("Zombie-2"));
		Step(2);
		Assert.Equal(new Vector3(2, 1, 30), Find("Exit-Sign").transform.position);
		Run("move 8 20");
		Step(1);
		// The roof's renderer is off while the rig is inside the house and back on once the rig
		// has walked out.
		Assert.False(Find("Roof").renderer.enabled);
		Run("move 0 5");
		Step(1);
		Assert.True(Find("Roof").renderer.enabled);
		NoErrors();
	}

	[Fact]
	public void TheStartPointPlacesTheRigOnlyAtPriorityZero()
	{
		ToMissions();
		StartMission();
		PlayerStartPointScript point = Find("StartPoint").GetComponent<PlayerStartPointScript>();
		point.transform.position = new Vector3(3, 1, 2);
		point.transform.rotation = Quaternion.Euler(0, 90, 0);
		// At priority 1, setStartPoint leaves the rig at (0, 1, 0).
		point.priority = 1;
		point.setStartPoint();
		Assert.Equal(new Vector3(0, 1, 0), Rig.position);
		// At priority 0, setStartPoint copies the point's position and its 90° yaw to the rig.
		point.priority = 0;
		point.setStartPoint();
		Assert.Equal(new Vector3(3, 1, 2), Rig.position);
		Assert.InRange(Yaw, 89f, 91f);
		NoErrors();
	}

	[Fact]
	public void AChatFreezesPlayPagesTwoPartsAtATimeAndResumesPlayAtTheEnd()
	{
		ToMissions();
		// StartMission is not used here, so the intro chat is still open when play begins.
		Click("Button-Mission-1");
		Click("Button-AskYes");
		Click("Button-StartGame");
		Step(10);
		Assert.Equal("Jeff: The gate is north.\\nCollect what you find.", Text("Label-Chat"));
		// With the speed rate at 0 the pad is off, and a second of stick input neither moves the
		// rig nor drains the timer.
		Assert.Equal(0f, GP.InGameSpeedRate);
		Assert.False(PadOn);
		float timer = GP.PlayerPlayTimer;
		Run("stick 0 1");
		Step(60);
		Assert.Equal(timer, GP.PlayerPlayTimer);
		Assert.Equal(0f, Rig.position.z, 3);
		Click("Button-NextSentence");
		Step(1);
		Assert.StartsWith("Stay out of their reach.", Text("Label-Chat"));
		Assert.Equal(0f, GP.InGameSpeedRate);
		// The second click ends the chat. The speed rate returns to 1, the pad comes back, and the
		// held stick now moves the rig and drains the clock.
		Click("Button-NextSentence");
		Step(60);
		Assert.Equal(1f, GP.InGameSpeedRate);
		Assert.True(PadOn);
		Assert.True(GP.PlayerPlayTimer < timer - 0.9f);
		Assert.True(Rig.position.z > 2.5f);
		NoErrors();
	}

	[Fact]
	public void PauseFreezesAndHidesTheHudAndResumeRestoresIt()
	{
		ToMissions();
		StartMission();
		Click("Button-Pause");
		Step(1);
		// Panels are shown by placing them at the origin and hidden by moving them to y -2000.
		Assert.Equal(Vector3.zero, At("Panel-Pause"));
		Assert.Equal(-2000f, At("Panel-99-Game").y);
		Assert.Equal(0f, GP.InGameSpeedRate);
		Assert.False(PadOn);
		float timer = GP.PlayerPlayTimer;
		Run("stick 0 1");
		Step(60);
		Assert.Equal(timer, GP.PlayerPlayTimer);
		Assert.Equal(0f, Rig.position.z, 3);
		Click("Button-Resume");
		Step(60);
		Assert.Equal(-2000f, At("Panel-Pause").y);
		Assert.Equal(Vector3.zero, At("Panel-99-Game"));
		Assert.True(PadOn);
		Assert.True(GP.PlayerPlayTimer < timer - 0.9f);
		Assert.True(Rig.position.z > 2.5f);
		NoErrors();
	}

	[Fact]
	public void QuitClearsTheStageAndShowsTheMissionListWithTheMenuMusic()
	{
		ToMissions();
		StartMission();
		// Crossing the two triggers adds two spawned zombies to the two placed ones, four in all.
		Run("move 3 6", "step 1", "move -3 18", "step 1");
		Assert.Equal(4, UnityEngine.Object.FindObjectsOfType(typeof(EnemyScript)).Length);
		Click("Button-Pause");
		Click("Button-QuitStage");
		Step(2);
		foreach (string name in new[] { "Level_Root_Object", "CameraRoot", "Jeff_Prefab", "HUD", "VirtualGamePad", "Main Camera" })
			Assert.Null(Find(name));
		Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(EnemyScript)));
		// Quitting writes no progress key for the stage and earns no gold.
		Assert.False(PlayerPrefs.HasKey("M1-1"));
		Assert.Equal(0, GP.Z_Money);
		foreach (string name in new[] { "Panel-99-Game", "Panel-Pause", "Panel-CannotUpgrade" })
			Assert.Equal(-2000f, At(name).y);
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Assert.True(Find("PlayerPreferenceObject").audio.isPlaying);
		// The play the stage spent comes back one interval after its start.
		Step(60);
		// The label separates the time from the play count with two spaces. The time must lie
		// between 1780 and 1800 s, and one of the five plays has been spent.
		string[] plays = Text("Label-Plays").Split(new[] { "  " }, System.StringSplitOptions.None);
		Assert.InRange(System.TimeSpan.Parse(plays[0]).TotalSeconds, 1780, 1800);
		Assert.Equal("[FFFFFF]4 / 5 PLAY", plays[1]);
		NoErrors();
	}

	[Fact]
	public void RunningOnAnEmptyTimerKillsThePlayerWhoThenNeitherMovesNorFights()
	{
		ToMissions();
		StartMission();
		// With the timer at 0, standing and running costs health instead, and the 2 health is gone
		// within a second.
		GP.PlayerPlayTimer = 0;
		GP.PlayerHealth = 2;
		Click("Button-PoseUp");
		Run("stick 0 1");
		Step(60);
		Assert.True(GP.PlayerHealth <= 0);
		Assert.True(Playing("GameOver_StandCrouch_copy"));
		Assert.False(GP.canDecreaseTimer);
		float z = Rig.position.z, timer = GP.PlayerPlayTimer;
		Run("stick 0 0");
		// After death the test sends a tap on Zombie-1 and more stick input.
		TapOn(Find("Zombie-1").transform.position);
		Run("stick 0 1");
		// The wait is 240 steps. The 2 s clip at speed 0.6 lasts 2 / 0.6 ≈ 3.33 s, about 200
		// steps, so it has ended before the check.
		Step(240);
		Assert.Equal(z, Rig.position.z);
		Assert.Equal(timer, GP.PlayerPlayTimer);
		Assert.Equal(30f, Zombie("Zombie-1").Health);
		Assert.False(Playing("GameOver_StandCrouch_copy"));	// the clip ran its 2 s (slowed to 0.6) once and was not restarted
		NoErrors();
	}
}
