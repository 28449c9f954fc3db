/*
 * Checks the rules the menu and level jobs rest on: the start-panel choice, prices and shortfalls,
 * level settings, win timing, ad gating and network order, item use at zero, exits and the weapon
 * shop's states. Cases sharing a rule sit in one test and often chain several Open calls, relying
 * on prefs left by the call before. Ad readiness is set directly on the ad classes, and Printed
 * supplies the ad lines that are counted and parsed.
 */
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, related cases grouped.
/// </summary>
public class RuleTests : HostTest
{
    [Fact]
    public void MenuOpensOneStartPanel()
    {
        // InGameL 1 keeps both the loading panel and Main1 closed on this open, and InGameL itself
        // is kept while InGame is cleared.
        Open(Scenes.Menu, "InGame 1", "InGameL 1");
        Assert.False(Active("LoadingPanel") || Active("Main1"));
        Assert.Equal(1, Pref("InGameL"));

        // Prefs carry over from the previous open: InGame is now 0 and InGameL 1, so the loading
        // panel shows and InGameL is cleared.
        Open(Scenes.Menu);
        Assert.True(Active("LoadingPanel"));
        Assert.Equal(0, Pref("InGameL"));
        Assert.False(Active("MissionPanel") || Active("Main1"));

        // With both flags at 0 the menu falls back to Main1.
        Open(Scenes.Menu);
        Assert.True(Active("Main1") && Active("MainS"));
        Assert.False(Active("MissionPanel") || Active("LoadingPanel"));
    }

    [Fact]
    public void MoneyShortOpensTheShopInsteadOfBuying()
    {
        // Each balance is one below its price: 19 < 20 gold for the friend, 29 < 30 silver for the
        // grenade, and 4 < 5 energy for a start.
        Open(Scenes.Menu, "gold 19", "silver 29", "energy 4", "InGame 1");
        Run("click MainUIController.OnBuyFriend", "click MissionController.OnGernadeBuy", "click MissionController.OnStart");
        Assert.True(Active("goldBuy") && Active("cashBuy") && Active("energyBuy"));
        Assert.False(Active("friendbuy") || Active("permissionPanel") || Active("energyAnim"));
        // When money is short nothing is charged and no purchase flag is written.
        Assert.Equal(new[] { 19, 29, 4, 0, 0 }, new[] { Pref("gold"), Pref("silver"), Pref("energy"), Pref("Friend"), Pref("HeavyWeapon") });

        // Health costs 30 gold and the injection 50, so 29 and 49 each fall one short.
        foreach ((string gold, string button) in new[] { ("29", "OnHealthBuy"), ("49", "OnInjectionBuy") })
        {
            Open(Scenes.Menu, "gold " + gold, "InGame 1");
            Run("click MissionController." + button);
            Assert.True(Active("goldBuy"), button);
            Assert.False(Active("permissionPanel"), button);
        }

        // In the level scene 49 silver buys no bullets, so the balance stays and no silver
        // animation plays.
        Open(Scenes.Level, "LevelCount 1", "silver 49");
        Run("click InGameUI.TapClick", "click InGameUI.buyBullets");
        Assert.Equal(49, Pref("silver"));
        Assert.False(Active("silverAnim"));
    }

    [Fact]
    public void EachItemIsChargedAtItsOwnPriceAndNoLeavesItUnbought()
    {
        Open(Scenes.Menu, "gold 80", "InGame 1");
        // 80 gold less 30 for health leaves 50, which the 50-gold injection then takes to 0.
        Run("click MissionController.OnHealthBuy", "click MissionController.OnYesPer", "click MissionController.OnEquipmentColl");
        Assert.Equal(50, Pref("gold"));
        Assert.Equal(1, Pref("health"));
        Assert.True(Active("healthI"));

        Run("click MissionController.OnInjectionBuy", "click MissionController.OnYesPer", "click MissionController.OnEquipmentColl");
        Assert.Equal(0, Pref("gold"));
        Assert.Equal(1, Pref("injection"));
        Assert.True(Active("injectionI"));
        // Collecting the injection hides the health icon, so only the latest item's icon shows.
        Assert.False(Active("healthI"));

        Open(Scenes.Menu, "silver 30", "InGame 1");
        // Declining closes the permission panel without opening the reward panel and charges
        // nothing.
        Run("click MissionController.OnGernadeBuy", "click MissionController.OnNoPer");
        Assert.False(Active("permissionPanel") || Active("rewardPanel"));
        Assert.Equal(30, Pref("silver"));
    }

    [Fact]
    public void LevelsOutsideTheUrbanOnesUseTheYellowSetting()
    {
        // Level 30 is not among the urban levels, so the yellow setting comes up with players[4],
        // glass5 and env5, and 80 enemies are expected.
        Open(Scenes.Level, "LevelCount 30");

        Assert.True(Active("yellow"));
        Assert.False(Active("urban"));
        Assert.True(Active("players[4]") && Active("glass5[2]") && Active("env5"));
        Assert.Equal(80, Pref("TotalEnemies"));
    }

    [Fact]
    public void WinHappensOnceAndItsTimersStallWhilePaused()
    {
        Open(Scenes.Level, "LevelCount 1");
        // Kills set before the tap to start leave the win panel closed even after five seconds.
        Run("set EnemyKilled 12", "wait 5");
        Assert.False(Active("winPanel"));
        Assert.Equal(100, Pref("silver"));

        // While paused, five seconds pass with neither the win label nor the panel appearing, so
        // the win timers stop during a pause.
        Run("click InGameUI.TapClick", "click InGameUI.OnPause", "wait 5");
        Assert.False(Active("winLabel") || Active("winPanel"));

        // After resuming, 13 kills and the remaining seconds bring the win panel, and silver stays
        // at 100 across it.
        Run("click InGameUI.OnPauseResume", "wait 3", "set EnemyKilled 13", "wait 3");
        Assert.True(Active("winPanel"));
        Assert.Equal(100, Pref("silver"));
        // One interstitial for the pause, one for the win.
        Assert.Equal(2, Printed.Split("interstitial shown").Length - 1);
    }

    [Fact]
    public void AdsUnlockShowsNoBannerAndNoInterstitial()
    {
        // Here ADSUNLOCK is set before the scene opens, so the shop opens without a banner.
        Open(Scenes.Menu, "ADSUNLOCK 1", "InGame 1");
        Run("click MissionController.OnCashBuy", "click WeaponUpgradation.SilverBuy");
        Assert.True(Active("cashBuy"));

        Open(Scenes.Level, "LevelCount 1");
        // One level run covers both a win and a pause exit; neither shows an interstitial or a
        // native banner.
        Run("click InGameUI.TapClick", "set EnemyKilled 12", "wait 3", "click InGameUI.OnPause", "click InGameUI.OnPuaseMain");
        Assert.True(Active("winPanel") && Active("loadingPanel"));
        Assert.Empty(Admob.Instance().Banners);
        Assert.Empty(Admob.Instance().NativeBanners);
        // Each interstitial prints a line starting with "ad:", so its absence covers every
        // network.
        Assert.DoesNotContain("ad:", Printed);
    }

    [Fact]
    public void InterstitialGoesToTheFirstReadyNetwork()
    {
        Open(Scenes.Level, "LevelCount 1");
        // With all three networks ready, Unity Ads is chosen. Each later pause turns off the
        // network chosen before it, which shows the priority order Unity Ads, AppLovin, Heyzap.
        AppLovin.Ready = true;
        HZInterstitialAd.Ready = true;
        Advertisement.Ready = true;
        Run("click InGameUI.OnPause");
        Advertisement.Ready = false;
        Run("click InGameUI.OnPause");
        AppLovin.Ready = false;
        Run("click InGameUI.OnPause");

        Assert.Equal(new[] { "Unity Ads", "AppLovin", "Heyzap" },
            Printed.Split('\n').Where(line => line.StartsWith("ad: ")).Select(line => line.Substring(4, line.IndexOf(" interstitial") - 4)));
    }

    [Fact]
    public void ItemAtZeroIsNotUsed()
    {
        Open(Scenes.Level, "LevelCount 1");
        Run("click InGameUI.TapClick", "click InGameUI.OnGernade", "click InGameUI.OnHealth", "click InGameUI.OnBulletTime");
        InGameUI hud = Script<InGameUI>();

        // None of the HUD flags is raised while its pref is 0, and no count goes below 0.
        Assert.False(hud.gernade || hud.healthInc || hud.bulletTime);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Pref("gernade"), Pref("health"), Pref("injection") });

        // A press at zero leaves the button usable once an item is there again.
        Run("set gernade 1", "set health 1", "set injection 1", "click InGameUI.OnGernade", "click InGameUI.OnHealth", "click InGameUI.OnBulletTime");
        Assert.True(hud.gernade && hud.healthInc && hud.bulletTime);
    }

    [Theory]
    [InlineData("OnWinRestart", true)]
    [InlineData("OnWinMain", false)]
    [InlineData("OnPuaseMain", false)]
    [InlineData("LooseMain", false)]
    public void ExitsReturnToTheMissionPanelOnlyWhenReplaying(string button, bool replay)
    {
        // Each exit mutes audio and shows the "panel" native banner at once, then changes scene
        // after three seconds.
        Open(Scenes.Level, "LevelCount 3");
        Run("click InGameUI.TapClick", "click InGameUI." + button);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Contains("panel", Admob.Instance().NativeBanners);

        Run("wait 3");
        Assert.Equal(replay, Active("MissionPanel"));
        Assert.Equal(!replay, Active("Main1"));
        // No exit changes the level number.
        Assert.Equal(3, Pref("LevelCount"));
    }

    [Fact]
    public void WeaponShopOffersBuyEquipOrTheBadge()
    {
        // Rifle 5 plus OnRight lands on index 6, shown as weapons[5]. The weapon is not owned, so
        // only the buy button shows.
        Open(Scenes.Menu, "Rifle 5");
        Run("click WeaponUpgradation.OnRight");
        Assert.Equal("alfa combat", Text("GunName"));
        Assert.True(Active("buyWeapon") && Active("weapons[5]"));
        Assert.False(Active("equip") || Active("equiped") || Active("buyUpgrade") || Active("fullyUpgraded") || Active("left"));

        // The mp5 is always owned; any stat at 10 brings the badge.
        Open(Scenes.Menu, "Rifle 10", "R1Ac 10", "R1R 3");
        Run("click WeaponUpgradation.OnRight");
        Assert.True(Active("equip") && Active("fullyUpgraded") && Active("weapons[10]"));
        Assert.False(Active("equiped") || Active("buyUpgrade") || Active("buyWeapon"));
        // Bars are stat values out of 10: R1Ac 10 fills accuracy to 1 and R1R 3 gives 0.3, while
        // the unset damage and bullet stats stay at 0.
        Assert.Equal(new[] { 0f, 0f, 1f, 0.3f }, new[] { "damageBar", "bulletsBar", "accuracyBar", "rangeBar" }.Select(bar => Scenes.Get(bar).GetComponent<Image>().fillAmount));

        // Rifle 19 moves to 20, the last weapon, so the right arrow hides. 4thOne 5 plus Fourth's
        // offset 15 gives 20, which makes it the equipped weapon.
        Open(Scenes.Menu, "Rifle 19", "sniper5 1", "4thOne 5");
        Run("click WeaponUpgradation.OnRight");
        Assert.True(Active("equiped") && Active("left") && Active("weapons[19]"));
        Assert.False(Active("right") || Active("equip"));
    }
}
