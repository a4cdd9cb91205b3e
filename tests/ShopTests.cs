/*
 * Covers the menu's shop, upgrade and play-count screens and the billing and ad hooks. Grant gives
 * 1000 gold through the debug button. SeedPlays writes a play count and a past refill time in
 * ticks, then restarts into the mission list. Prices are read from the gold left after each step.
 * Panels not in front are compared with Behind at z 200 or Off at 2000 below.
 * GoogleIAB.initialized is reset before billing buttons so each test can tell whether a purchase
 * was started.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Issue 8: the shop, upgrades, play counts, in-app purchases and ads, from the story menu.</summary>
public class ShopTests : GameTest
{
	static readonly Vector3 Behind = new Vector3(0, 0, 200), Off = new Vector3(0, -2000, 0);

	/// <summary>The debug grant in the config tab: 1000 gold a second after the click.</summary>
	static void Grant()
	{
		Click("Tab-Config");
		Click("Button-Debug10");
		// Ninety frames run past the 55..63-frame delay measured in
		// TheDebugGoldGrantArrivesAboutASecondAfterTheClickAndRedrawsTheLabel.
		Step(90);
	}

	/// <summary>Leaves plays and their refill time as a previous run would have, then starts again into the menu.</summary>
	static void SeedPlays(int plays, double secondsSinceRefill)
	{
		PlayerPrefs.SetInt("PlayerCanPlay_Current", plays);
		// The refill time is saved as DateTime ticks of that many seconds ago, in local time.
		PlayerPrefs.SetString("PlayerCanPlay_RefillTime", DateTime.Now.AddSeconds(-secondsSinceRefill).Ticks.ToString());
		Restart();
		ToMissions();
	}

	[Fact]
	public void BuyingAWeaponPaysItsPriceOrShowsThatGoldIsNotEnough()
	{
		ToMissions();
		Click("Tab-Shop");
		Click("Button-ShopWeapons");
		Click("Button-Buy-Shotgun");
		// With 0 gold the shotgun purchase is refused, and the shotgun stays unowned with 0 in its
		// fourth field.
		Assert.Equal(Vector3.zero, At("Panel-CannotUpgrade"));
		Assert.Equal("You cannot buy or upgrade.\nGold is not enough.", Text("Label-Caution"));
		Assert.Equal(0, GP.ShotgunProperties[3]);
		Click("Button-Understand");
		Assert.Equal(Behind, At("Panel-CannotUpgrade"));
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		Grant();
		Click("Tab-Shop");
		Click("Button-Buy-Shotgun");
		Step(60);
		// The purchase leaves 1000 - 300 = 700 gold. The stats page comes to the front and the buy
		// panel moves to z 300.
		Assert.Equal(1, GP.ShotgunProperties[3]);
		Assert.Equal("700 GOLD", Text("Label-Gold"));
		Assert.Equal(Vector3.zero, At("Panel-Stats-Shotgun"));
		Assert.Equal(new Vector3(0, 0, 300), At("Panel-Buy-Shotgun"));
		// A melee weapon is owned once bought, as a gun is.
		Click("Button-ShopNext");
		Click("Button-Buy-Axe");
		Assert.Equal(1, GP.AxeProperties[3]);
		Assert.Equal(Vector3.zero, At("Panel-Stats-Axe"));
		NoErrors();
	}

	/// <summary>Turns the shop's weapon pages as often as given and names the page shown after each turn, in order of name.</summary>
	static string ShopPages(int turns)
	{
		// Records every shop page at the origin after each turn and then sorts the names, so the
		// result does not depend on which page paging starts from.
		var shown = new System.Collections.Generic.List<string>();
		for (int i = 0; i < turns; i++)
		{
			Click("Button-ShopNext");
			foreach (string w in new[] { "Shotgun", "CrossBow", "Assault", "Axe" }) if (At("Page-Shop-" + w) == Vector3.zero) shown.Add(w);
		}
		shown.Sort();
		return string.Join(" ", shown);
	}

	[Fact]
	public void TheShopListsTheWeaponsTheLevelUnlocksAndOwnedOnesWithTheirStats()
	{
		ToMissions();
		Click("Tab-Shop");
		Click("Button-ShopWeapons");
		// At the default level, two turns show only Axe and Shotgun. Z_Level 2 adds CrossBow,
		// which is still unbought and so opens on its buy panel.
		Assert.Equal("Axe Shotgun", ShopPages(2));
		PlayerPrefs.SetInt("Z_Level", 2);
		Restart();
		ToMissions();
		Click("Tab-Shop");
		Click("Button-ShopWeapons");
		Assert.Equal("Axe CrossBow Shotgun", ShopPages(3));
		Assert.Equal(Vector3.zero, At("Panel-Buy-CrossBow"));
		// The debug grant owns every shop weapon: the level no longer matters, each opens on its stats.
		Click("Tab-Config");
		Click("Button-Debug20");
		Step(90);
		Click("Tab-Shop");
		// After the debug grant all four weapons appear, and the Assault page shows its stats with
		// its buy panel at z 300.
		Assert.Equal("Assault Axe CrossBow Shotgun", ShopPages(4));
		Assert.Equal(Vector3.zero, At("Panel-Stats-Assault"));
		Assert.Equal(300, At("Panel-Buy-Assault").z);
		NoErrors();
	}

	[Fact]
	public void AnUpgradeAsksFirstThenYesPaysTheStepShowingTheNewValueAndNoReturnsUnpaid()
	{
		ToMissions();
		Grant();
		Click("Tab-Upgrade");
		Click("Button-UpgradeWeapons");
		// Handgun damage shows 10 and becomes 12 after Yes. That step costs 100, taking the gold
		// from 1000 to 900.
		Assert.Equal("10", Text("Label-Upgrade-HandgunDamage"));
		Click("Button-Upgrade-HandgunDamage");
		Assert.Equal(Vector3.zero, At("Panel-UpgradeAsk"));
		Assert.Equal(Behind, At("Panel-UpgradeWeapon"));
		Assert.Equal("Do you want to Upgrade?", Text("Label-UpgradeQuestion"));
		Click("Button-UpgradeYes");
		Assert.Equal(Off, At("Panel-UpgradeAsk"));
		Assert.Equal(Vector3.zero, At("Panel-UpgradeWeapon"));
		Assert.Equal(12, GP.HandgunProperties[0]);
		Assert.Equal("12", Text("Label-Upgrade-HandgunDamage"));
		Click("Button-Upgrade-HandgunAmmo");
		// No on the ammo upgrade leaves its value at 60 and the gold unchanged.
		Click("Button-UpgradeNo");
		Assert.Equal(Off, At("Panel-UpgradeAsk"));
		Assert.Equal(Vector3.zero, At("Panel-UpgradeWeapon"));
		Assert.Equal(60, GP.HandgunProperties[1]);
		Assert.Equal(900, GP.Z_Money);
		// The player's stats show their new values on the buttons and the stat panel.
		Click("Button-UpgradeBack");
		Click("Button-UpgradePlayer");
		foreach (string up in new[] { "MaxHealth", "Stamina", "DamageCut" }) { Click("Button-Upgrade-" + up); Click("Button-UpgradeYes"); }
		Step(60);
		// The three player upgrades cost 700 together, taking the gold from 900 to 200. They raise
		// health from 100 to 120 and the timer from 300 to 330, and set the damage cut to 5.
		Assert.Equal("120", Text("Label-Upgrade-MaxHealth"));
		Assert.Equal("330", Text("Label-Upgrade-Stamina"));
		Assert.Equal("5", Text("Label-Upgrade-DamageCut"));
		Assert.Equal("120", Text("Label-StatHealth"));
		Assert.Equal("330", Text("Label-StatTimer"));
		Assert.Equal("5", Text("Label-StatDamageCut"));
		Assert.Equal(200, GP.Z_Money);
		Click("Button-UpgradePlayerBack");
		Assert.Equal(Vector3.zero, At("Panel-UpgradeTypes"));
		Assert.Equal(Behind, At("Panel-UpgradePlayer"));
		NoErrors();
	}

	[Fact]
	public void AnUpgradeIsRefusedForTooLittleGoldOrAtItsLimitUntilUnderstood()
	{
		ToMissions();
		Click("Tab-Upgrade");
		Click("Button-UpgradeWeapons");
		// With 0 gold the caution shows, and the ask panel never opens.
		Click("Button-Upgrade-BatStamina");
		Assert.Equal("You cannot buy or upgrade.\nGold is not enough.", Text("Label-Caution"));
		Assert.Equal(Off, At("Panel-UpgradeAsk"));
		Click("Button-Understand");
		Grant();
		Click("Tab-Upgrade");
		Assert.Equal("3", Text("Label-Upgrade-BatStamina"));
		// Three steps take bat stamina's shown count from 3 to 0 at 100 gold each. The fourth
		// click hits the limit.
		for (int i = 0; i < 3; i++) { Click("Button-Upgrade-BatStamina"); Click("Button-UpgradeYes"); }
		Assert.Equal("0", Text("Label-Upgrade-BatStamina"));
		Click("Button-Upgrade-BatStamina");
		Assert.Equal(Vector3.zero, At("Panel-CannotUpgrade"));
		Assert.Equal("You cannot upgrade.\nIt is upper limit.", Text("Label-Caution"));
		Assert.Equal(Off, At("Panel-UpgradeAsk"));
		Click("Button-Understand");
		Assert.Equal(Behind, At("Panel-CannotUpgrade"));
		Assert.Equal(Vector3.zero, At("Panel-MenuRoot"));
		// Plays are full: buying one with gold is at its limit too.
		Click("Button-Upgrade-PlayCount");
		Assert.Equal(Vector3.zero, At("Panel-CannotUpgrade"));
		Assert.Equal(Off, At("Panel-UpgradeAsk"));
		Click("Button-Understand");
		Assert.Equal(0, GP.BatProperties[1]);
		// The three bat steps took 300 of the 1000, and the refusals took nothing, leaving 700.
		Assert.Equal(700, GP.Z_Money);
		NoErrors();
	}

	[Fact]
	public void ThePlaysLabelShowsInfinityFullOrTheNextPlayTurnsRedAtZeroAndPlaysRefillOneAnInterval()
	{
		ToMissions();
		// Full plays show " FULL " before the white count. A count of 100 reads INFINITY instead.
		Assert.Equal(" FULL [FFFFFF]5 / 5 PLAY", Text("Label-Plays"));
		PlayerPrefs.SetInt("PlayerCanPlay_Current", 100);
		Restart();
		ToMissions();
		Assert.Equal("INFINITY PLAY", Text("Label-Plays"));
		// With 0 plays refilled 600 seconds ago, 1190..1200 seconds remain on the countdown, so
		// the interval is 1800 seconds. The count follows two spaces later, in red.
		SeedPlays(0, 600);
		string[] parts = Text("Label-Plays").Split(new[] { "  " }, StringSplitOptions.None);
		Assert.InRange(TimeSpan.Parse(parts[0]).TotalSeconds, 1190, 1200);
		Assert.Equal("[FF0000]0 / 5 PLAY", parts[1]);
		// A play bought with gold shows within the label's next second.
		Click("Button-CancelPurchase");
		Grant();
		Click("Tab-Upgrade");
		Click("Button-UpgradePlayer");
		Click("Button-Upgrade-PlayCount");
		Click("Button-UpgradeYes");
		Step(60);
		Assert.EndsWith("  [FFFFFF]1 / 5 PLAY", Text("Label-Plays"));
		// The bought play costs 50: 1000 - 50 = 950.
		Assert.Equal(950, GP.Z_Money);
		// One play comes back an interval, and the saved refill time keeps the count to the next.
		SeedPlays(1, 3700);
		// 3700 seconds is two 1800-second intervals plus 100 seconds. That gives 1 + 2 = 3 plays
		// and 1700 seconds to the next one.
		Assert.Equal(3, GP.PlayerCanPlay_Current);
		parts = Text("Label-Plays").Split(new[] { "  " }, StringSplitOptions.None);
		Assert.InRange(TimeSpan.Parse(parts[0]).TotalSeconds, 1690, 1700);
		Assert.Equal("[FFFFFF]3 / 5 PLAY", parts[1]);
		Restart();
		ToMissions();
		Assert.Equal(3, GP.PlayerCanPlay_Current);
		// After a restart the count holds at 3, and the countdown keeps running from the saved
		// refill time.
		Assert.InRange(TimeSpan.Parse(Text("Label-Plays").Split(' ')[0]).TotalSeconds, 1680, 1700);
		// A refill that fills the count leaves no time to wait, then the label says FULL.
		PlayerPrefs.SetInt("PlayerCanPlay_Current", 1);
		// 18000 seconds is ten intervals, more than enough to fill 1 up to 5. The countdown reads
		// 0:0:0 at boot, and the label says FULL once the mission list shows.
		PlayerPrefs.SetString("PlayerCanPlay_RefillTime", DateTime.Now.AddSeconds(-18000).Ticks.ToString());
		Restart();
		Step(2);
		Assert.Equal("0:0:0  [FFFFFF]5 / 5 PLAY", Text("Label-Plays"));
		ToMissions();
		Assert.Equal(" FULL [FFFFFF]5 / 5 PLAY", Text("Label-Plays"));
		NoErrors();
	}

	[Fact]
	public void WithNoPlaysLeftTheCautionOffersThePurchaseOrTheWayBack()
	{
		SeedPlays(0, 0);
		// With 0 plays, the purchase caution opens as soon as the mission list shows.
		Assert.Equal(Vector3.zero, At("Panel-GoToPlayCountPurchase"));
		Click("Button-CancelPurchase");
		Assert.Equal(Off, At("Panel-GoToPlayCountPurchase"));
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Click("Button-Mission-1");
		Step(60);
		Assert.EndsWith("\n\n[FF0000]0 / 5 PLAY", Text("Label-AskPlays"));
		// Yes does nothing while no plays are left, so the ask panel stays in front.
		Click("Button-AskYes");
		Assert.Equal(Vector3.zero, At("Panel-Ask"));
		Click("Tab-Upgrade");
		Click("Button-BackToMissions");
		Assert.Equal(Off, At("Panel-Upgrade"));
		// Going back to the missions brings the caution up again.
		Assert.Equal(Vector3.zero, At("Panel-GoToPlayCountPurchase"));
		Click("Button-GoToBuyPlays");
		Assert.Equal(Vector3.zero, At("Panel-Shop"));
		Assert.Equal(Vector3.zero, At("Panel-ShopPlays"));
		Click("Button-GoToBuyGold");
		Assert.Equal(Vector3.zero, At("Panel-ShopGold"));
		Assert.Equal(Behind, At("Panel-ShopPlays"));
		GoogleIAB.initialized = false;
		Click("Button-GoPurchase");
		// Go purchase starts play-count billing with code 3000 and returns to the mission list
		// without adding any plays.
		Assert.Equal(3000, GP.InAppBillingCode);
		Assert.True(GoogleIAB.initialized);
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Assert.Equal(0, GP.PlayerCanPlay_Current);
		NoErrors();
	}

	[Fact]
	public void APlayPurchaseStartsBillingAndStaysUnpaid()
	{
		GoogleIAB.initialized = false;
		ToMissions();
		Click("Tab-Shop");
		Click("Button-ShopPlays");
		Click("Button-BuyPlays");
		// Buying plays hides the ad banner and starts billing with code 3000.
		Assert.False(Find("AdMob_GameObject").transform.Find("AdBanner").gameObject.activeSelf);
		Assert.Equal(3000, GP.InAppBillingCode);
		Assert.True(GoogleIAB.initialized);
		Step(600);
		Restart();
		ToMissions();
		// Nothing was paid, so after the restart the plays are 5 of 5 and the ads show again.
		Assert.Equal(5, GP.PlayerCanPlay_Current);
		Assert.Equal(5, GP.PlayerCanPlay_Max);
		Assert.True(GP.ShowAdvertisment);
		Assert.True(Find("AdBanner").activeSelf);
		NoErrors();
	}

	[Fact]
	public void APurchaseStartsOnlyWithNonePendingAndWithinItsLimits()
	{
		GoogleIAB.initialized = false;
		PlayerPrefs.SetInt("PlayerCanPlay_Current", 100);
		Restart();
		ToMissions();
		Click("Tab-Shop");
		Click("Button-ShopPlays");
		Click("Button-BuyPlays");
		Click("Button-BuyInfinity");
		Click("Button-Restore");
		// With 100 plays (infinity), the plays, infinity and restore buttons start nothing.
		Assert.Equal(0, GP.InAppBillingCode);
		Assert.False(GoogleIAB.initialized);
		Click("Button-BuyGold");
		Assert.Equal(2000, GP.InAppBillingCode);
		Assert.True(GoogleIAB.initialized);
		Assert.Equal(Vector3.zero, At("Panel-Mission"));
		Click("Button-RemoveAds");
		// While gold billing (code 2000) is pending, remove-ads leaves the code unchanged.
		Assert.Equal(2000, GP.InAppBillingCode);
		PlayerPrefs.SetInt("PlayerCanPlay_Current", 5);
		PlayerPrefs.SetInt("ShowAdvertisment", 0);
		Restart();
		ToMissions();
		Click("Button-RemoveAds");
		// With ads already off, remove-ads starts nothing. Infinity billing then sets 9999, and
		// plays and gold purchases start nothing while it is pending.
		Assert.Equal(0, GP.InAppBillingCode);
		Click("Button-BuyInfinity");
		Assert.Equal(9999, GP.InAppBillingCode);
		Click("Button-BuyPlays");
		Click("Button-BuyGold");
		Assert.Equal(9999, GP.InAppBillingCode);
		Assert.Equal(5, GP.PlayerCanPlay_Current);
		Assert.Equal(0, GP.Z_Money);
		NoErrors();
	}

	[Fact]
	public void RemovingTheAdsWithGoldHidesTheBannerForGood()
	{
		ToMissions();
		Grant();
		Click("Tab-Upgrade");
		Click("Button-UpgradePlayer");
		Click("Button-Upgrade-Advert");
		Click("Button-UpgradeYes");
		// Removing ads costs 500 of the 1000 grant, and the removal stays saved across the
		// restart.
		Assert.Equal("REMOVED", Text("Label-Upgrade-Advert"));
		Assert.False(Find("AdMob_GameObject").transform.Find("AdBanner").gameObject.activeSelf);
		Click("Button-Upgrade-Advert");
		Assert.Equal("You cannot upgrade.\nIt is upper limit.", Text("Label-Caution"));
		Restart();
		ToMissions();
		Assert.False(GP.ShowAdvertisment);
		Assert.False(Find("AdMob_GameObject").transform.Find("AdBanner").gameObject.activeSelf);
		Assert.Equal(500, GP.Z_Money);
		NoErrors();
	}

	[Fact]
	public void TheTopHudSits48PixelsLowerWhileAdsShow()
	{
		ToMissions();
		StartMission();
		float top = Screen.height / 2f;
		// The top panels sit at the top edge, half the screen height, less 48. At 960x640 that is
		// 320 - 48 = 272.
		Assert.Equal(new Vector3(-Screen.width / 2f, top - 48, 0), At("Panel-TopLeft"));
		Assert.Equal(new Vector3(0, top - 48, 0), At("Panel-TopCenter"));
		Assert.Equal(new Vector3(Screen.width / 2f, top - 48, 0), At("Panel-TopRight"));
		PlayerPrefs.SetInt("ShowAdvertisment", 0);
		Restart();
		ToMissions();
		StartMission();
		// With ShowAdvertisment saved as 0, the panels sit at the top edge itself.
		Assert.Equal(top, At("Panel-TopLeft").y);
		Assert.Equal(top, At("Panel-TopCenter").y);
		Assert.Equal(top, At("Panel-TopRight").y);
		NoErrors();
	}
}
