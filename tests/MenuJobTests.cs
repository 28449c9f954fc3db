/*
 * Drives the menu scene through the HostTest helpers. Each test opens the scene with seeded
 * preference values, fires clicks and waits through Run, then checks which objects are active,
 * what texts read and which prefs were written. Money, items and weapon choices all live in prefs,
 * so most checks are arithmetic on them. Printed collects the sound lines that some tests look
 * for.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the menu scene.
/// </summary>
public class MenuJobTests : HostTest
{
    [Fact]
    public void MenuOpeningActsOnTheFlagsAndClearsThem()
    {
        // Both flags are read when the menu opens and are reset to 0, so a later open does not
        // bring up the mission panel or the friend offer again.
        Open(Scenes.Menu, "InGame 1", "FriendNeed 1");

        Assert.True(Active("MissionPanel"));
        Assert.False(Active("Main1"));
        Assert.True(Active("playerFriend"));
        Assert.Equal(0, Pref("InGame"));
        Assert.Equal(0, Pref("FriendNeed"));
    }

    [Fact]
    public void FriendOfferSellsTheFriendForTwentyGold()
    {
        Open(Scenes.Menu, "gold 25");
        Run("click MainUIController.OnBuyFriend");

        // 25 gold less the 20-gold price leaves 5; Friend becomes 1 and the offer gives way to the
        // bought panel.
        Assert.Equal(5, Pref("gold"));
        Assert.Equal(1, Pref("Friend"));
        Assert.False(Active("playerFriend"));
        Assert.True(Active("friendbuy"));

        Run("click MainUIController.OnCrossFriend");
        Assert.False(Active("friendbuy"));
    }

    [Fact]
    public void MissionScreenShowsCountsMissionAndOneMarkerPerSlot()
    {
        // Time scale starts at 0 so that the later check proves loading the mission screen sets it
        // back to 1.
        Time.timeScale = 0;
        Open(Scenes.Menu, "LevelCount 7", "gernade 2", "health 3", "injection 4", "silver 50", "gold 6", "energy 9", "1stOne 2", "2ndOne 5");
        Assert.False(Active("playerFriend"));
        Assert.Equal(0, Pref("ff"));

        // Reloading scene 0 with InGame set brings up the mission screen together with the friend
        // offer.
        Run("set InGame 1", "load 0");
        Assert.True(Active("playerFriend"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { "2", "3", "4", "50", "6", "9", "Mission 7" },
            new[] { Text("gernadeCount"), Text("healthCount"), Text("injectionCount"), Text("cash"), Text("gold"), Text("energy"), Text("missionNumber") });
        // Slot markers are indexed from 0, so 1stOne 2 lights firstOne[1] and 2ndOne 5 lights
        // secondOne[4]; 3rdOne is never set, so no third marker shows.
        Assert.Equal(new[] { false, true, false, false, false }, new[] { 0, 1, 2, 3, 4 }.Select(i => Active("firstOne[" + i + "]")));
        Assert.True(Active("secondOne[4]"));
        Assert.DoesNotContain(new[] { 0, 1, 2, 3, 4 }, i => Active("thirdOne[" + i + "]"));

        // Changing prefs without a reload moves the marker to firstOne[2] and updates the cash
        // text, so the screen tracks the values as they change.
        Run("set 1stOne 3", "set silver 20");
        Assert.True(Active("firstOne[2]"));
        Assert.False(Active("firstOne[1]"));
        Assert.Equal("20", Text("cash"));

        // A second reload with the same flag opens the mission panel but does not offer the friend
        // again.
        Run("set InGame 1", "load 0");
        Assert.True(Active("MissionPanel"));
        Assert.False(Active("playerFriend"));
    }

    [Fact]
    public void WeaponSlotsOpenTheUpgradeScreenAtTheirOwnOffsets()
    {
        // Each slot's stored value is shifted by its offset into the shared Rifle index. For
        // example, Third with 3rdOne 2 gives 2 + 10 = 12, so four slots of five values cover
        // indexes 1 to 20.
        foreach ((string slot, string key, int offset) in new[] { ("First", "1stOne", 0), ("Second", "2ndOne", 5), ("Third", "3rdOne", 10), ("Fourth", "4thOne", 15) })
        {
            Open(Scenes.Menu, key + " 2", "MissionUp 0", "InGame 1");
            Run("click MissionController.On" + slot + "WeaponUp");

            Assert.Equal(2 + offset, Pref("Rifle"));
            // MissionUp 1 records that the upgrade screen was entered from the mission panel,
            // which WeaponUpgradation.OnBack reads later.
            Assert.Equal(1, Pref("MissionUp"));
            Assert.True(Active("weaponUpgradation"));
            Assert.False(Active("missionPanel"));
        }
        Assert.Contains("sound: clickSound", Printed);
    }

    [Fact]
    public void StartMissionSpendsFiveEnergyOnceAndOpensLoadingAfterASecond()
    {
        Open(Scenes.Menu, "energy 12", "InGame 1");
        // The second click is ignored: 12 less a single 5-energy charge leaves 7.
        Run("click MissionController.OnStart", "click MissionController.OnStart");

        Assert.Equal(7, Pref("energy"));
        Assert.True(Active("energyAnim"));

        // At 0.9 s the loading panel is still hidden; only the full second opens it.
        Run("wait 0.9");
        Assert.False(Active("loadingPanel"));
        Run("wait 0.1");
        Assert.False(Active("missionPanel"));
        Assert.True(Active("loadingPanel"));
        Assert.True(Active("LoadingCont"));
    }

    [Fact]
    public void BackOpensTheLevelList()
    {
        Open(Scenes.Menu, "InGame 1");
        Run("click MissionController.OnBack");

        Assert.True(Active("levelPanel"));
        Assert.False(Active("missionPanel"));
    }

    [Fact]
    public void ShopOpenersShowTheBannerAndTheirShop()
    {
        foreach ((string button, string shop) in new[] { ("MissionController.OnCashBuy", "cashBuy"), ("MissionController.OnGoldBuy", "goldBuy"), ("MissionController.OnEnergyBuy", "energyBuy"),
            ("WeaponUpgradation.SilverBuy", "cashBuy"), ("WeaponUpgradation.GoldBuy", "goldBuy"), ("WeaponUpgradation.EnergyBuy", "energyBuy") })
        {
            Open(Scenes.Menu, "InGame 1");
            // ADSUNLOCK is set only after the scene opened and the banner still shows; compare
            // AdsUnlockShowsNoBannerAndNoInterstitial, where it is set before opening.
            Run("set ADSUNLOCK 1", "click " + button);

            Assert.True(Active(shop), button);
            Assert.True(Banner("defaultBanner"), button);
            // Removing the banner keeps the next pass from passing on this one.
            Admob.Instance().removeBanner("defaultBanner");
        }
        Assert.Contains("sound: clickSound", Printed);
    }

    [Fact]
    public void ItemPurchaseChargesShowsTheIconAndAddsTheItemOnCollection()
    {
        Open(Scenes.Menu, "silver 40", "InGame 1");
        // HeavyWeapon 1 records which item is pending while the permission panel asks for
        // confirmation.
        Run("click MissionController.OnGernadeBuy");
        Assert.Equal(1, Pref("HeavyWeapon"));
        Assert.True(Active("permissionPanel"));

        Run("click MissionController.OnYesPer");
        // 40 silver less the 30-silver grenade price leaves 10; the item itself only arrives on
        // collection.
        Assert.Equal(10, Pref("silver"));
        Assert.True(Active("gernadeI"));
        Assert.True(Active("rewardPanel"));
        Assert.False(Active("permissionPanel"));

        Run("click MissionController.OnEquipmentColl");
        Assert.Equal(1, Pref("gernade"));
        Assert.True(Active("particleI"));
        Assert.Contains("sound: bonusSound", Printed);

        // The particle and the reward panel both close half a second after collection.
        Run("wait 0.5");
        Assert.False(Active("particleI"));
        Assert.False(Active("rewardPanel"));
    }

    [Fact]
    public void WeaponShopShowsTheNextWeaponWithItsStateAndBars()
    {
        // Rifle 1 plus OnRight moves to index 2. knife2 1 marks it owned and 1stOne 2 marks it
        // equipped, so the equipped and upgrade buttons show.
        Open(Scenes.Menu, "Rifle 1", "knife2 1", "1stOne 2", "K2D 7");
        Run("click WeaponUpgradation.OnRight");

        Assert.Equal(2, Pref("Rifle"));
        Assert.Equal("Nemesis", Text("GunName"));
        Assert.True(Active("left") && Active("right"));
        // Of the 20 weapon images only weapons[1] shows, one less than the Rifle index.
        Assert.Equal(Enumerable.Range(0, 20).Select(i => i == 1), Enumerable.Range(0, 20).Select(i => Active("weapons[" + i + "]")));
        Assert.True(Active("equiped") && Active("buyUpgrade"));
        Assert.False(Active("equip") || Active("buyWeapon") || Active("fullyUpgraded"));
        // A K2D value of 7 fills the damage bar to 7 / 10 = 0.7.
        Assert.Equal(0.7f, Scenes.Get("damageBar").GetComponent<Image>().fillAmount, 5);
    }

    [Fact]
    public void BackFromUpgradeReturnsToTheMissionScreenOnceThenToTheShop()
    {
        Open(Scenes.Menu, "MissionUp 1");
        // The upgrade screen is switched on directly so that OnBack has something to close.
        Scenes.Get("weaponUpgradation").SetActive(true);
        Run("click WeaponUpgradation.OnBack");

        Assert.True(Active("missionPanel"));
        Assert.False(Active("weaponUpgradation"));
        // The first back reads MissionUp 1, returns to the mission panel and sets the flag to -1,
        // so the next back goes to the weapon shop instead.
        Assert.Equal(-1, Pref("MissionUp"));

        Run("click WeaponUpgradation.OnBack");
        Assert.True(Active("weaponBuyPanel"));
    }
}
