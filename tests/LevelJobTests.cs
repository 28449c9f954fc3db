using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the level scene.
/// </summary>
public class LevelJobTests : HostTest
{
    /// <summary>
    /// Looked up on each use, so it reads the script of whichever level scene is loaded now. It is
    /// null if no active object carries InGameUI.
    /// </summary>
    InGameUI Hud => Script<InGameUI>();

    // Opens the level and taps to start.
    static void Play(params string[] saves)
    {
        Open(Scenes.Level, saves);
        // The click runs TapClick and then one frame, so the unfrozen game has already had a frame
        // when Play returns.
        Run("click InGameUI.TapClick");
    }

    // Kills the level's last enemy and waits for the win panel.
    static void Win()
    {
        // Pref is read while the string is built, before the set runs, so the kill count jumps
        // straight to the saved total. At 60 frames a second, the 3 seconds are 180 frames, enough
        // for the win panel.
        Run("set EnemyKilled " + Pref("TotalEnemies"), "wait 3");
    }

    [Fact]
    public void LevelSetupBuildsTheLevelsLayoutAndFreezesBehindTapStart()
    {
        // Open saves only ints, so the float sensitivity is written directly.
        PlayerPrefs.SetFloat("MouseSensitivity", 0.4f);
        // EnemyKilled is saved as 5 so that the setup's reset to 0 shows.
        Open(Scenes.Level, "LevelCount 12", "EnemyKilled 5", "gernade 2", "health 1", "injection 3");

        Assert.True(Active("urban"));
        Assert.False(Active("yellow"));
        Assert.True(Active("players[1]") && Active("glass2[0]") && Active("glass2[1]") && Active("glass2[2]") && Active("env2"));
        Assert.False(Active("players[0]"));
        Assert.Equal(36, Pref("TotalEnemies"));
        Assert.Equal(0, Pref("EnemyKilled"));
        Assert.Equal(new[] { "2", "1", "3" }, new[] { Text("gernadeCount"), Text("healthCount"), Text("InjectionCount") });
        Assert.Equal(0f, Scenes.Get("totalEnemeis").GetComponent<Slider>().value);
        Assert.Equal(0.4f, Scenes.Get("mouseSens").GetComponent<Slider>().value);
        Assert.True(Active("spawner"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("tapStart"));
    }

    [Fact]
    public void TapToStartResumesTheGame()
    {
        Play("LevelCount 1");

        Assert.False(Active("tapStart"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HudFollowsTheSavesEveryFrameAndSavesTheSensitivity()
    {
        Play("LevelCount 1");
        // Slide writes the slider's value as a drag would; the frame after each command carries
        // the new values between saves and HUD.
        Run("slide mouseSens 0.7", "set gernade 4", "set EnemyKilled 6");

        Assert.Equal("4", Text("gernadeCount"));
        Assert.Equal(0.5f, Scenes.Get("totalEnemeis").GetComponent<Slider>().value);
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("MouseSensitivity"));
    }

    [Fact]
    public void WinSavesTheRewardAtOnceThenOpensTheWinPanel()
    {
        Play("LevelCount 4", "silver 10", "gold 1");
        Run("set EnemyKilled 20");

        Assert.Equal(1, Pref("level4"));
        Assert.Equal(180, Pref("silver"));
        Assert.Equal(13, Pref("gold"));
        // The text reads 170 while the save already holds 180.
        Assert.Equal("170", Text("silver"));

        // The 150 frames of the wait plus the frames that commands add bring the label; 0.5 s more
        // replaces it with the win panel.
        Run("wait 2.5");
        Assert.True(Active("winLabel"));
        Assert.False(Active("winPanel"));

        Run("wait 0.5");
        Assert.False(Active("winLabel"));
        Assert.False(Active("InGameU"));
        Assert.True(Active("winPanel") && Active("rateU"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Banner("defaultBanner"));
        Assert.Contains("ad: StartApp interstitial shown", Printed);
    }

    [Fact]
    public void NextLevelReloadsThroughTheMenuWithTheLevelRaised()
    {
        Play("LevelCount 5");
        Win();
        // Set back to 1, so the next check shows that OnWinNext itself mutes the sound.
        AudioListener.volume = 1;
        Run("click InGameUI.OnWinNext");

        Assert.False(Banner("defaultBanner"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(1, Pref("InGame"));
        Assert.Equal(6, Pref("LevelCount"));
        Assert.Contains("panel", Admob.Instance().NativeBanners);
        Assert.True(Active("loadingPanel"));

        Run("wait 3");
        // This finds the menu's missionPanel, because Scenes matches names ignoring case.
        Assert.True(Active("MissionPanel"));

        // The level reloads with LevelCount 6. There players[0] is active, where level 12 showed
        // players[1].
        Run("load 1");
        Assert.Empty(Admob.Instance().NativeBanners);
        Assert.True(Active("players[0]"));
    }

    [Fact]
    public void GrenadeIsUsedOnceEveryTwoAndAHalfSeconds()
    {
        Play("LevelCount 1", "gernade 3");
        // The second click comes within 2.5 s and uses nothing.
        Run("click InGameUI.OnGernade", "click InGameUI.OnGernade");

        Assert.Equal(2, Pref("gernade"));
        Assert.True(Hud.gernade);
        Assert.Equal("2", Text("gernadeCount"));

        Run("wait 2.5", "click InGameUI.OnGernade");
        Assert.Equal(1, Pref("gernade"));
    }

    [Fact]
    public void HealthKitIsUsed()
    {
        Play("LevelCount 1", "health 2");
        // Unlike the grenade, both kits are used on back-to-back clicks.
        Run("click InGameUI.OnHealth", "click InGameUI.OnHealth");

        Assert.Equal(0, Pref("health"));
        Assert.True(Hud.healthInc);
    }

    [Fact]
    public void SlowMotionIsUsableAgainAfterTenSeconds()
    {
        Play("LevelCount 1", "injection 3");
        // At 9.9 s the second use is refused; the next 0.1 s reaches 10 s.
        Run("click InGameUI.OnBulletTime", "wait 9.9", "click InGameUI.OnBulletTime");

        Assert.Equal(2, Pref("injection"));
        Assert.True(Hud.bulletTime);

        Run("wait 0.1", "click InGameUI.OnBulletTime");
        Assert.Equal(1, Pref("injection"));
    }

    [Fact]
    public void ControlsSetThePlayersFlags()
    {
        Play("LevelCount 1");
        Run("click InGameUI.OnFire", "click InGameUI.OnReload", "click InGameUI.OnNext", "click InGameUI.OnAim", "click InGameUI.OnSprint");
        Assert.True(Hud.fire && Hud.reload && Hud.next && Hud.aim && Hud.sprint);

        // Only fire and sprint are released; the other flags are not checked here.
        Run("click InGameUI.OnFireRelease", "click InGameUI.OnSprintRelease");
        Assert.False(Hud.fire || Hud.sprint);
    }

    [Fact]
    public void BuyBulletsSpendsFiftySilver()
    {
        // A cost of 50 takes 70 silver down to 20.
        Play("LevelCount 1", "silver 70");
        Run("click InGameUI.buyBullets");

        Assert.Equal(20, Pref("silver"));
        Assert.True(Active("silverAnim"));
        Assert.True(Scenes.Get("silverAnim").GetComponent<Animator>().GetBool("panel"));
        Assert.Equal(1, Pref("Increment"));
    }

    [Fact]
    public void PauseFreezesShowsAdsAndResumeOrRestartLeaveIt()
    {
        Play("LevelCount 1");
        Run("click InGameUI.OnPause");

        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("pausePanel"));
        Assert.True(Banner("defaultBanner"));
        Assert.Contains("ad: StartApp interstitial shown", Printed);

        Run("click InGameUI.OnPauseResume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("pausePanel"));
        Assert.False(Banner("defaultBanner"));

        // OnPuaseRestart is the method's name as the script spells it, and click finds it by that
        // exact name.
        Run("click InGameUI.OnPause", "click InGameUI.OnPuaseRestart", "wait 3");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Active("MissionPanel"));
    }

    [Fact]
    public void RatePromptHidesAndOnRateOpensTheStore()
    {
        Play("LevelCount 1");
        Win();
        Run("click InGameUI.Later");
        Assert.False(Active("rateU"));

        // Later hid the prompt, so it is shown again by hand to test OnRate alone.
        Scenes.Get("rateU").SetActive(true);
        Run("click InGameUI.OnRate");
        Assert.False(Active("rateU"));
        Assert.Equal(1, Pref("rated"));
        Assert.Contains("open url: https://", Printed);
    }

    [Fact]
    public void RetryOpensTheMissionPanelAndTheFriendOffer()
    {
        Play("LevelCount 1", "ff 1");
        Run("click InGameUI.OnRetry", "wait 3");

        Assert.True(Active("MissionPanel"));
        // After the load, Scenes.Get looks among the menu's objects; a name that no menu script
        // wires would be created inactive and read false.
        Assert.True(Active("playerFriend"));
        Assert.Equal(0, Pref("FriendNeed"));
    }
}
