/*
 * Runs the HUD, level setup, win flow and menu buttons of a shooter scene, using PlayerPrefs as
 * the store it shares with other scripts. Start reads LevelCount, turns on one player, three glass
 * objects and one environment, stores that level's TotalEnemies, resets EnemyKilled and freezes
 * time until TapClick. Update copies the stored counts to the labels each frame and, once
 * EnemyKilled reaches TotalEnemies, starts timed coroutines that grant coins, show the win panel
 * and show ads. Button handlers set public input flags, spend consumables behind cooldown gates,
 * pause, or leave through lodingWait, which loads scene index 0 after three seconds.
 */
using System.Collections;
using admob;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class InGameUI : MonoBehaviour
{
    /// <summary>
    /// Input flags set by the button handlers below; this class never reads them. Only fire and
    /// sprint are set back to false here, by their release handlers, while reload, next, aim,
    /// gernade and bulletTime are only ever set to true in this class.
    /// </summary>
    public bool fire;
    public bool reload;
    public bool next;
    public bool aim;
    public bool gernade;
    public bool bulletTime;
    public bool sprint;
    /// <summary>
    /// Starts true on each scene load and is cleared the first time the win test in Update passes.
    /// </summary>
    private bool once = true;
    public Text bulletCount;
    public Text gernadeCount;
    /// <summary>
    /// healthCount and InjectionCount are rewritten from PlayerPrefs in Start, in every Update and
    /// right after each spend in OnHealth and OnBulletTime.
    /// </summary>
    public Text healthCount;
    public Text InjectionCount;
    /// <summary>
    /// silver and gold show only the reward of the current win, as fixed strings set in
    /// winPanelScene, not the player's stored totals.
    /// </summary>
    public Text silver;
    public Text gold;

    /// <summary>
    /// Kill progress as EnemyKilled divided by TotalEnemies, so it runs from 0 to 1 while kills
    /// stay within the target.
    /// </summary>
    public Slider totalEnemeis;

    public GameObject pausePanel;
    public GameObject winPanel;
    public GameObject winLabel;
    public GameObject rateU;
    public GameObject loadingPanel;
    public GameObject tapStart;
    public GameObject InGameU;
    /// <summary>
    /// Loaded from MouseSensitivity in Start and written back to it every frame in Update, so a
    /// slider change is stored at once.
    /// </summary>
    public Slider mouseSens;

    /// <summary>
    /// Copied from LevelCount once in Start and used by both the setup switch and the reward
    /// switch. OnWinNext changes only the stored LevelCount, so the new level takes effect on the
    /// next scene load.
    /// </summary>
    private int levelNumber;
    /// <summary>
    /// Level n uses set ((n - 1) % 5) + 1 of these: for example, level 13 gives (12 % 5) + 1 = 3,
    /// so players[2], glass3 and env3. players needs at least five entries and each glass array at
    /// least three.
    /// </summary>
    public GameObject[] players;
    public GameObject[] glass1;
    public GameObject[] glass2;
    public GameObject[] glass3;
    public GameObject[] glass4;
    public GameObject[] glass5;
    public GameObject env1;
    public GameObject env2;
    public GameObject env3;
    public GameObject env4;
    public GameObject env5;

    /// <summary>
    /// Kept inactive until waitSpawner turns it on at the end of the first frame.
    /// </summary>
    public GameObject spawner;

    /// <summary>
    /// silverAnim is turned on by buyBullets; anim is its Animator, cached in Start, so buyBullets
    /// relies on Start having run first.
    /// </summary>
    public GameObject silverAnim;
    public GameObject yellow;
    public GameObject urban;
    Animator anim;
    /// <summary>
    /// Costs 50 silver and does nothing with less: with 120 stored, silver becomes 70. No bullets
    /// are added here; the purchase is recorded only by storing 1 under Increment, and the
    /// animator's panel bool plays the purchase feedback.
    /// </summary>
    public void buyBullets()
    {
        if (PlayerPrefs.GetInt("silver") >= 50)
        {
            PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") - 50);
            silverAnim.SetActive(true);
            anim.SetBool("panel", true);
            PlayerPrefs.SetInt("Increment", 1);
        }
    }
    /// <summary>
    /// Start launches this first, but the rest of Start runs before it resumes, so the spawner is
    /// only turned on after this scene's player, objects, EnemyKilled and TotalEnemies are set.
    /// </summary>
    IEnumerator waitSpawner()
    {
        yield return new WaitForEndOfFrame();
        spawner.SetActive(true);

    }
    void Start()
    {
        // Cached before anything else because buyBullets needs it.
        anim = silverAnim.GetComponent<Animator>();
        StartCoroutine(waitSpawner());
        // Without ADSUNLOCK set to 1, clears the native banner under the "panel" key, the same key
        // lodingWait shows one under while loading.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeNativeBanner("panel");
        }
        // The three cooldown gates start open so the first use of grenade, health and injection
        // works.
        gernade1 = true;
        health1 = true;
        bullet1 = true;
        levelNumber = PlayerPrefs.GetInt("LevelCount");
        // Picks urban for levels whose number mod 5 is 1 or 2, up to 27, and yellow for every
        // other value, including 28 to 30 and any number outside 1 to 30. Exactly one of the two
        // ends up active.
        if (levelNumber == 1 || levelNumber == 2 || levelNumber == 6 || levelNumber == 7 || levelNumber == 11 || levelNumber == 12 || levelNumber == 16 || levelNumber == 17 || levelNumber == 21 || levelNumber == 22 || levelNumber == 26 || levelNumber == 27)
        {
            urban.SetActive(true);
            yellow.SetActive(false);
        }
        else
        {
            yellow.SetActive(true);
            urban.SetActive(false);
        }
        // Reset here so the slider and the win test in Update start from zero kills on this load.
        PlayerPrefs.SetInt("EnemyKilled", 0);
        // A level outside 1 to 30 matches no case: no player or environment is turned on and
        // TotalEnemies keeps whatever was stored before, or 0 if it was never set. With
        // EnemyKilled just reset to 0, a TotalEnemies of 0 passes the win test on the first frame
        // and the slider gets 0f / 0, which is NaN.
        switch (levelNumber)
        {
            // Each case follows the pattern of this one: one player, three glass objects, one
            // environment and an enemy target. Targets rise by 2 per level for the most part, from
            // 12 at level 1, by 1 from 17 to 21, and by 4, 4, 2 and 10 over levels 26 to 30,
            // ending at 80.
            case 1:
                players[0].SetActive(true);
                glass1[0].SetActive(true);
                glass1[1].SetActive(true);
                glass1[2].SetActive(true);
                env1.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 12);
                break;
            case 2:
                players[1].SetActive(true);
                glass2[0].SetActive(true);
                glass2[1].SetActive(true);
                glass2[2].SetActive(true);
                env2.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 14);
                break;
            case 3:
                players[2].SetActive(true);
                glass3[0].SetActive(true);
                glass3[1].SetActive(true);
                glass3[2].SetActive(true);
                env3.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 16);
                break;
            case 4:
                players[3].SetActive(true);
                glass4[0].SetActive(true);
                glass4[1].SetActive(true);
                glass4[2].SetActive(true);
                env4.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 20);
                break;
            // Setting TotalEnemies before the objects here changes nothing, because the whole case
            // runs inside Start before any Update.
            case 5:
                players[4].SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 22);
                glass5[0].SetActive(true);
                glass5[1].SetActive(true);
                glass5[2].SetActive(true);
                env5.SetActive(true);
                break;
            case 6:
                players[0].SetActive(true);
                glass1[0].SetActive(true);
                glass1[1].SetActive(true);
                glass1[2].SetActive(true);
                env1.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 24);
                break;
            case 7:
                players[1].SetActive(true);
                glass2[0].SetActive(true);
                glass2[1].SetActive(true);
                glass2[2].SetActive(true);
                env2.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 26);
                break;
            case 8:
                players[2].SetActive(true);
                glass3[0].SetActive(true);
                glass3[1].SetActive(true);
                glass3[2].SetActive(true);
                env3.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 28);
                break;
            case 9:
                players[3].SetActive(true);
                glass4[0].SetActive(true);
                glass4[1].SetActive(true);
                glass4[2].SetActive(true);
                env4.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 30);
                break;
            case 10:
                players[4].SetActive(true);
                glass5[0].SetActive(true);
                glass5[1].SetActive(true);
                glass5[2].SetActive(true);
                env5.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 32);
                break;
            case 11:
                players[0].SetActive(true);
                glass1[0].SetActive(true);
                glass1[1].SetActive(true);
                glass1[2].SetActive(true);
                env1.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 34);
                break;
            case 12:
                players[1].SetActive(true);
                glass2[0].SetActive(true);
                glass2[1].SetActive(true);
                glass2[2].SetActive(true);
                env2.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 36);
                break;
            case 13:
                players[2].SetActive(true);
                glass3[0].SetActive(true);
                glass3[1].SetActive(true);
                glass3[2].SetActive(true);
                env3.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 38);
                break;
            case 14:
                players[3].SetActive(true);
                glass4[0].SetActive(true);
                glass4[1].SetActive(true);
                glass4[2].SetActive(true);
                env4.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 40);
                break;
            case 15:
                players[4].SetActive(true);
                glass5[0].SetActive(true);
                glass5[1].SetActive(true);
                glass5[2].SetActive(true);
                env5.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 42);
                break;
            case 16:
                players[0].SetActive(true);
                glass1[0].SetActive(true);
                glass1[1].SetActive(true);
                glass1[2].SetActive(true);
                env1.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 44);
                break;
            case 17:
                players[1].SetActive(true);
                glass2[0].SetActive(true);
                glass2[1].SetActive(true);
                glass2[2].SetActive(true);
                env2.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 46);
                break;
            case 18:
                players[2].SetActive(true);
                glass3[0].SetActive(true);
                glass3[1].SetActive(true);
                glass3[2].SetActive(true);
                env3.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 47);
                break;
            case 19:
                players[3].SetActive(true);
                glass4[0].SetActive(true);
                glass4[1].SetActive(true);
                glass4[2].SetActive(true);
                env4.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 48);
                break;
            case 20:
                players[4].SetActive(true);
                glass5[0].SetActive(true);
                glass5[1].SetActive(true);
                glass5[2].SetActive(true);
                env5.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 49);
                break;
            case 21:
                players[0].SetActive(true);
                glass1[0].SetActive(true);
                glass1[1].SetActive(true);
                glass1[2].SetActive(true);
                env1.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 50);
                break;
            case 22:
                players[1].SetActive(true);
                glass2[0].SetActive(true);
                glass2[1].SetActive(true);
                glass2[2].SetActive(true);
                env2.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 52);
                break;
            case 23:
                players[2].SetActive(true);
                glass3[0].SetActive(true);
                glass3[1].SetActive(true);
                glass3[2].SetActive(true);
                env3.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 54);
                break;
            case 24:
                players[3].SetActive(true);
                glass4[0].SetActive(true);
                glass4[1].SetActive(true);
                glass4[2].SetActive(true);
                env4.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 56);
                break;
            case 25:
                players[4].SetActive(true);
                glass5[0].SetActive(true);
                glass5[1].SetActive(true);
                glass5[2].SetActive(true);
                env5.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 58);
                break;
            case 26:
                players[0].SetActive(true);
                glass1[0].SetActive(true);
                glass1[1].SetActive(true);
                glass1[2].SetActive(true);
                env1.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 60);
                break;
            case 27:
                players[1].SetActive(true);
                glass2[0].SetActive(true);
                glass2[1].SetActive(true);
                glass2[2].SetActive(true);
                env2.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 64);
                break;
            case 28:
                players[2].SetActive(true);
                glass3[0].SetActive(true);
                glass3[1].SetActive(true);
                glass3[2].SetActive(true);
                env3.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 68);
                break;
            case 29:
                players[3].SetActive(true);
                glass4[0].SetActive(true);
                glass4[1].SetActive(true);
                glass4[2].SetActive(true);
                env4.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 70);
                break;
            case 30:
                players[4].SetActive(true);
                glass5[0].SetActive(true);
                glass5[1].SetActive(true);
                glass5[2].SetActive(true);
                env5.SetActive(true);
                PlayerPrefs.SetInt("TotalEnemies", 80);
                break;
        }

        // Fills the labels and slider before the first Update so they are right on the first
        // frame.
        gernadeCount.text = PlayerPrefs.GetInt("gernade").ToString();
        healthCount.text = PlayerPrefs.GetInt("health").ToString();
        InjectionCount.text = PlayerPrefs.GetInt("injection").ToString();
        // The float cast avoids integer division: 6 of 12 kills gives 0.5, while int division
        // would give 0 until the level is won.
        totalEnemeis.GetComponent<Slider>().value = (float)PlayerPrefs.GetInt("EnemyKilled") / PlayerPrefs.GetInt("TotalEnemies");
        // Must come before the first Update, which writes the slider back every frame; otherwise
        // the slider's scene value would overwrite the stored sensitivity.
        mouseSens.value = PlayerPrefs.GetFloat("MouseSensitivity");
        // Freezes time at the end of the first frame and shows the tap-to-start prompt.
        StartCoroutine(tapper());
    }
    /// <summary>
    /// Update still runs while Time.timeScale is 0, so the labels and the stored sensitivity keep
    /// updating during the start prompt and the pause panel.
    /// </summary>
    void Update()
    {
        gernadeCount.text = PlayerPrefs.GetInt("gernade").ToString();
        healthCount.text = PlayerPrefs.GetInt("health").ToString();
        InjectionCount.text = PlayerPrefs.GetInt("injection").ToString();
        totalEnemeis.GetComponent<Slider>().value = (float)PlayerPrefs.GetInt("EnemyKilled") / PlayerPrefs.GetInt("TotalEnemies");
        // Stored every frame rather than on change.
        PlayerPrefs.SetFloat("MouseSensitivity", mouseSens.value);
        // Update keeps running after the win, so the once flag makes sure the four win coroutines,
        // and the coin grant inside winPanelScene, start only one time per scene load. If
        // TotalEnemies is 0 this test passes on the first frame.
        if (PlayerPrefs.GetInt("EnemyKilled") >= PlayerPrefs.GetInt("TotalEnemies") && once)
        {
            once = false;
            // All four coroutines use scaled WaitForSeconds, so from the win frame the label shows
            // at 2 s, hides at 2.99 s, and the rate prompt and win panel appear at 3 s. Pausing
            // stops that clock.
            StartCoroutine(waitWin());
            StartCoroutine(rateUs());
            StartCoroutine(hideWinLabel());
            StartCoroutine(winPanelScene());
        
            

        }

    }
    IEnumerator waitWin()
    {
        yield return new WaitForSeconds(2f);
        winLabel.SetActive(true);
     }
    /// <summary>
    /// Waits to the end of the first frame so the scene renders once before time stops; TapClick
    /// restores it.
    /// </summary>
    IEnumerator tapper()
    {
        yield return new WaitForEndOfFrame();
        Time.timeScale = 0;
        tapStart.SetActive(true);
    }
    public void TapClick()
    {
        tapStart.SetActive(false);
        Time.timeScale = 1;
    }
    IEnumerator hideWinLabel()
    {
        yield return new WaitForSeconds(2.99f);
        winLabel.SetActive(false);

    }
    /// <summary>
    /// The reward is stored the moment this starts, before any wait, so leaving within the next
    /// three seconds still keeps it. Each case marks its level as done under levelN, except level
    /// 30, which sets only L30S1; levels 7 to 10 also set LnS1. For example, level 12 adds 270
    /// silver and 50 gold and shows "270" and "50". A level outside 1 to 30 grants nothing, but the
    /// panel still shows.
    /// </summary>
    IEnumerator winPanelScene()
    {
        switch (levelNumber)
        {
            case 1:
                PlayerPrefs.SetInt("level1", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 100);
                silver.text = "100";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 5);
                gold.text = "5";
                break;
            case 2:
                PlayerPrefs.SetInt("level2", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 120);
                silver.text = "120";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 10);
                gold.text = "10";
                break;
            case 3:
                PlayerPrefs.SetInt("level3", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 150);
                silver.text = "150";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 4:
                PlayerPrefs.SetInt("level4", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 170);
                silver.text = "170";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 5:
                PlayerPrefs.SetInt("level5", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 200);
                silver.text = "200";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 6:
                PlayerPrefs.SetInt("level6", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 210);
                silver.text = "210";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 7:
                PlayerPrefs.SetInt("level7", 1);
                PlayerPrefs.SetInt("L7S1", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 220);
                silver.text = "220";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 8:
                PlayerPrefs.SetInt("level8", 1);
                PlayerPrefs.SetInt("L8S1", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 230);
                silver.text = "230";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 9:
                PlayerPrefs.SetInt("level9", 1);
                PlayerPrefs.SetInt("L9S1", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 240);
                silver.text = "240";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 10:
                PlayerPrefs.SetInt("level10", 1);
                PlayerPrefs.SetInt("L10S1", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 250);
                silver.text = "250";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 11:
                PlayerPrefs.SetInt("level11", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 260);
                silver.text = "260";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 12);
                gold.text = "12";
                break;
            case 12:
                PlayerPrefs.SetInt("level12", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 270);
                silver.text = "270";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 50);
                gold.text = "50";
                break;
            case 13:
                PlayerPrefs.SetInt("level13", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 280);
                silver.text = "280";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 50);
                gold.text = "50";
                break;
            case 14:
                PlayerPrefs.SetInt("level14", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 290);
                silver.text = "290";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 100);
                gold.text = "100";
                break;
            case 15:
                PlayerPrefs.SetInt("level15", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 300);
                silver.text = "300";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 100);
                gold.text = "100";
                break;
            case 16:
                PlayerPrefs.SetInt("level16", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 310);
                silver.text = "310";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 150);
                gold.text = "150";
                break;
            case 17:
                PlayerPrefs.SetInt("level17", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 320);
                silver.text = "320";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 150);
                gold.text = "150";
                break;
            case 18:
                PlayerPrefs.SetInt("level18", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 330);
                silver.text = "330";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 200);
                gold.text = "200";
                break;
            case 19:
                PlayerPrefs.SetInt("level19", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 340);
                silver.text = "340";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 250);
                gold.text = "250";
                break;
            case 20:
                PlayerPrefs.SetInt("level20", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 350);
                silver.text = "350";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 250);
                gold.text = "250";
                break;
            case 21:
                PlayerPrefs.SetInt("level21", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 360);
                silver.text = "360";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 300);
                gold.text = "300";
                break;
            case 22:
                PlayerPrefs.SetInt("level22", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 370);
                silver.text = "370";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 300);
                gold.text = "300";
                break;
            case 23:
                PlayerPrefs.SetInt("level23", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 380);
                silver.text = "380";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 300);
                gold.text = "300";
                break;
            case 24:
                PlayerPrefs.SetInt("level24", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 390);
                silver.text = "390";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 350);
                gold.text = "350";
                break;
            case 25:
                PlayerPrefs.SetInt("level25", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 400);
                silver.text = "400";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 350);
                gold.text = "350";
                break;
            case 26:
                PlayerPrefs.SetInt("level26", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 410);
                silver.text = "410";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 350);
                gold.text = "350";
                break;
            case 27:
                PlayerPrefs.SetInt("level27", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 420);
                silver.text = "420";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 400);
                gold.text = "400";
                break;
            case 28:
                PlayerPrefs.SetInt("level28", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 430);
                silver.text = "430";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 400);
                gold.text = "400";
                break;
            case 29:
                PlayerPrefs.SetInt("level29", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 450);
                silver.text = "450";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 400);
                gold.text = "400";
                break;
            case 30:

                PlayerPrefs.SetInt("L30S1", 1);
                PlayerPrefs.SetInt("silver", PlayerPrefs.GetInt("silver") + 500);
                silver.text = "500";
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 500);
                gold.text = "500";
                break;
        }
        // Scaled time, so a pause during the win delay holds back the panel.
        yield return new WaitForSeconds(3f);
        // AudioListener.volume is global and outlives the scene load; no code in this class sets
        // it above 0.
        AudioListener.volume = 0;
        InGameU.SetActive(false);
        winPanel.SetActive(true);
        // Without ADSUNLOCK set to 1, shows a bottom banner under "defaultBanner", which the leave
        // handlers remove, then one interstitial from the first provider that reports ready: Unity
        // Ads, then AppLovin, then Heyzap, and otherwise StartApp with showAd followed by loadAd.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else
            if (AppLovin.IsIncentInterstitialReady())
            {
                AppLovin.ShowInterstitial();
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }

    }
    /// <summary>
    /// Leaves LevelCount unchanged, so the next load replays the same level, and sets InGame to 1.
    /// </summary>
    public void OnWinRestart()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("InGame", 1);
        StartCoroutine(lodingWait());
    }
    /// <summary>
    /// Unlike the restart, next and retry paths, this does not set InGame, so it keeps whatever
    /// value it had before.
    /// </summary>
    public void OnWinMain()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        AudioListener.volume = 0;
        StartCoroutine(lodingWait());
    }
    /// <summary>
    /// Adds one to the stored LevelCount before loading. After level 30 this stores 31, which
    /// matches no case in Start's setup switch.
    /// </summary>
    public void OnWinNext()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("InGame", 1);
        PlayerPrefs.SetInt("LevelCount", PlayerPrefs.GetInt("LevelCount") + 1);
        StartCoroutine(lodingWait());
    }
    /// <summary>
    /// Cooldown gate for OnGernade: closed by a throw and opened again by gernadeTimer.
    /// </summary>
    bool gernade1;
    /// <summary>
    /// Counts scaled time, so a pause stretches the 2.5 s cooldown.
    /// </summary>
    IEnumerator gernadeTimer()
    {
        yield return new WaitForSeconds(2.5f);
        gernade1 = true;
    }
    /// <summary>
    /// With 3 grenades, a tap leaves 2, sets gernade and closes the gate for 2.5 s; taps inside
    /// that window are ignored. With 0 grenades the gate opens again at once and nothing is spent.
    /// </summary>
    public void OnGernade()
    {
        if (gernade1)
        {
            gernade1 = false;
            if (PlayerPrefs.GetInt("gernade") == 0)
            {
                gernade1 = true;
                return;
            }
            PlayerPrefs.SetInt("gernade", PlayerPrefs.GetInt("gernade") - 1);
            gernade = true;
            gernadeCount.text = PlayerPrefs.GetInt("gernade").ToString();
            StartCoroutine(gernadeTimer());
        }
    }
    /// <summary>
    /// Closed and reopened within the same call, so health has no cooldown: each tap spends one if
    /// any remain and sets healthInc.
    /// </summary>
    public bool health1;
    public bool healthInc;
    /// <summary>
    /// With 0 health stored the call returns without spending or setting healthInc.
    /// </summary>
    public void OnHealth()
    {
        if (health1)
        {
            health1 = false;
            if (PlayerPrefs.GetInt("health") == 0)
            {
                health1 = true;
                return;
            }
            PlayerPrefs.SetInt("health", PlayerPrefs.GetInt("health") - 1);
            healthInc = true;
            healthCount.text = PlayerPrefs.GetInt("health").ToString();
            health1 = true;
        }
    }
    public void OnFire()
    {
        fire = true;
    }
    public void OnFireRelease()
    {
        fire = false;
    }
    public void OnReload()
    {
        reload = true;
    }

    public void OnNext()
    {
        next = true;
    }

    public void OnAim()
    {
        aim = true;
    }
    public void OnSprint()
    {
        sprint = true;
    }

    public void OnSprintRelease()
    {
        sprint = false;
    }
    /// <summary>
    /// Cooldown gate for OnBulletTime, open again 10 s after a use.
    /// </summary>
    public bool bullet1;
    /// <summary>
    /// Works like OnGernade but spends injection: with 2 stored, a tap leaves 1, sets bulletTime
    /// and blocks further taps for 10 s of scaled time.
    /// </summary>
    public void OnBulletTime()
    {
        if (bullet1)
        {
            bullet1 = false;
            if (PlayerPrefs.GetInt("injection") == 0)
            {
                bullet1 = true;
                return;
            }
            PlayerPrefs.SetInt("injection", PlayerPrefs.GetInt("injection") - 1);
            bulletTime = true;
            InjectionCount.text = PlayerPrefs.GetInt("injection").ToString();
            StartCoroutine(bulletTimer());
        }
    }
    IEnumerator bulletTimer()
    {
        yield return new WaitForSeconds(10f);
        bullet1 = true;
        bulletTime = true;
    }
    /// <summary>
    /// Shows the rate prompt 3 s after the win unless rated is 1. Later only hides it, so it
    /// returns on the next win, while OnRate stores rated so later wins skip it.
    /// </summary>
    IEnumerator rateUs()
    {
        yield return new WaitForSeconds(3f);
        if (PlayerPrefs.GetInt("rated") != 1)
        {
            rateU.SetActive(true);
        }
    }
    /// <summary>
    /// Setting timeScale to 0 also halts every WaitForSeconds coroutine, so cooldowns and win
    /// timers wait until resume. The ad chain matches the one at the end of winPanelScene.
    /// </summary>
    public void OnPause()
    {
        Time.timeScale = 0;
        pausePanel.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else
            if (AppLovin.IsIncentInterstitialReady())
            {
                AppLovin.ShowInterstitial();
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }

    }
    /// <summary>
    /// Removes the banner shown by OnPause, then restarts time.
    /// </summary>
    public void OnPauseResume()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        Time.timeScale = 1;
        pausePanel.SetActive(false);
    }
    /// <summary>
    /// timeScale goes back to 1 before leaving because lodingWait waits on scaled time and would
    /// never reach its scene load at 0. OnPuaseMain, LooseMain and OnRetry do the same.
    /// </summary>
    public void OnPuaseRestart()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        Time.timeScale = 1;
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("InGame", 1);
        StartCoroutine(lodingWait());
    }
    public void OnPuaseMain()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        Time.timeScale = 1;
        AudioListener.volume = 0;
        StartCoroutine(lodingWait());
    }
    /// <summary>
    /// Every leave path ends here: without ADSUNLOCK set to 1 it shows the native banner under
    /// "panel", which Start clears after the next load, then shows the loading panel, waits 3 s of
    /// scaled time and loads scene index 0.
    /// </summary>
    IEnumerator lodingWait()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showNativeBannerRelative(new AdSize(480, 280), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "panel");
        }
        loadingPanel.SetActive(true);
        yield return new WaitForSeconds(3f);
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Hides the prompt for now without storing anything, so rateUs shows it again after a later
    /// win.
    /// </summary>
    public void Later()
    {
        rateU.SetActive(false);
    }
    /// <summary>
    /// Stores rated as 1 before opening the store page, so the prompt is not shown again.
    /// </summary>
    public void OnRate()
    {
        rateU.SetActive(false);
        PlayerPrefs.SetInt("rated", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
    }
    /// <summary>
    /// Same steps as OnPuaseMain: it removes the banner, restores time, mutes audio and leaves for
    /// scene 0 without setting InGame.
    /// </summary>
    public void LooseMain()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        Time.timeScale = 1;
        AudioListener.volume = 0;
        StartCoroutine(lodingWait());
    }
    /// <summary>
    /// Like OnPuaseRestart, but it also stores FriendNeed as 1, which no other path in this class
    /// sets.
    /// </summary>
    public void OnRetry()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        Time.timeScale = 1;
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("InGame", 1);
        PlayerPrefs.SetInt("FriendNeed", 1);
        StartCoroutine(lodingWait());
    }
}
