/*
 * Steps the weapon screen forward by one weapon and redraws its shop controls from saved player
 * data. Each call reads the saved index under "Rifle", adds one, writes it back, and then a switch
 * over indices 1 to 20 sets the display name, the arrow visibility, which of the twenty weapon
 * models is active, and whether the buy, equip, upgrade or fully-upgraded controls show. All
 * lasting state lives in PlayerPrefs: an ownership flag per weapon, one equipped slot per group of
 * five weapons, and stat levels from 0 to 10 that become bar fills in tenths. The field gunNumber
 * is reloaded from PlayerPrefs at the start of every call, so the saved key, not the field,
 * decides which weapon comes next.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour
{
    /// <summary>
    /// Purchase control for the weapon on show; every unowned branch turns it on and every other
    /// path turns it off, so it is visible only while the current weapon's ownership key reads
    /// something other than 1.
    /// </summary>
    public GameObject buyWeapon;
    /// <summary>
    /// Upgrade control, switched on at the top of OnRight as a baseline; later steps switch it off
    /// for unowned weapons and for weapons with a stat at level 10, so it survives only for owned
    /// weapons below the cap.
    /// </summary>
    public GameObject buyUpgrade;
    /// <summary>
    /// Badge that replaces both purchase and upgrade once a shown stat reaches level 10; the top of
    /// OnRight clears it so a badge from the previous weapon never carries over.
    /// </summary>
    public GameObject fullyUpgraded;
    /// <summary>
    /// For an owned weapon exactly one of equip and equiped ends up active, chosen by comparing the
    /// group's equipped-slot key with this weapon's position; for an unowned weapon both are
    /// hidden.
    /// </summary>
    public GameObject equip;
    /// <summary>
    /// Active only when the group's equipped-slot key holds this weapon's position within its group
    /// of five, for example "2ndOne" equal to 3 while index 8 is shown.
    /// </summary>
    public GameObject equiped;
    /// <summary>
    /// Hidden on the first weapon of each group of five (indices 1, 6, 11 and 16) and shown on the
    /// rest.
    /// </summary>
    public GameObject left;
    /// <summary>
    /// Hidden on the last weapon of each group of five (indices 5, 10, 15 and 20) and shown on the
    /// rest.
    /// </summary>
    public GameObject right;

    public GameObject mission;
    public GameObject weaponUpPanel;
    public GameObject weaponBuyPanel;
    public GameObject silverBuy;
    public GameObject goldBuy;
    public GameObject energyBuy;

    /// <summary>
    /// Weapon models in display order; case N activates element N-1 and deactivates the others, so
    /// the array must hold at least twenty entries or the loops throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] weapons;

    /// <summary>
    /// Receives a fixed display string chosen by the switch; it is not read from the weapon
    /// objects.
    /// </summary>
    public Text GunName;

    /// <summary>
    /// Stat bars are driven through Image.fillAmount, so each stored level from 0 to 10 is
    /// multiplied by 0.1 to land in the 0 to 1 fill range, for example level 6 gives a fill of 0.6.
    /// </summary>
    public Image damageBar;
    /// <summary>
    /// Updated only in cases 6 to 20; the cases for indices 1 to 5 leave it, and the accuracy and
    /// range bars, at whatever the previously shown weapon set.
    /// </summary>
    public Image bulletsBar;
    public Image accuracyBar;
    public Image rangeBar;

    /// <summary>
    /// Played once per OnRight call through the AudioSource on cam, before the index is read, so
    /// the click sounds even when the next index matches no case.
    /// </summary>
    public AudioClip clickSound;

    /// <summary>
    /// Must carry an AudioSource component; GetComponent returns null otherwise and the PlayOneShot
    /// call then throws before any PlayerPrefs change is made.
    /// </summary>
    public GameObject cam;

    /// <summary>
    /// Holds the index of the weapon being shown, 1 to 20 for a matched case; it is overwritten
    /// from the "Rifle" key on every call, so setting it elsewhere has no effect on the next step.
    /// </summary>
    int gunNumber;

    /// <summary>
    /// Advances the saved index by one and redraws the screen for the new weapon; the steps run in
    /// a fixed order: reset the shared controls, bump and save the index, then let the matching
    /// case override the resets.
    /// </summary>
    public void OnRight()
    {
        
        // Baseline before the switch: purchase off, upgrade on, badge off; each case then
        // overrides these three based on ownership and stat levels, which is why they are set here
        // and not inside every case.
        buyWeapon.SetActive(false);
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);


        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install the first call
        // reads 0 and moves to index 1.
        gunNumber = PlayerPrefs.GetInt("Rifle");
        // There is no wrap-around: a saved 20 becomes 21, which no case matches, so only the sound
        // and the three baseline toggles above take effect while 21 is still stored.
        gunNumber = gunNumber + 1;
        // Saved before the switch runs, so the new index persists even if a later step throws or
        // no case matches.
        PlayerPrefs.SetInt("Rifle", gunNumber);
        // Each case carries a group's own key names: indices 1 to 5 read "knife" keys with
        // "1stOne", 6 to 10 "pistol" keys with "2ndOne", 11 to 15 "rifle" keys with "3rdOne", and
        // 16 to 20 "sniper" keys with "4thOne".
        switch (gunNumber)
        {

            // First weapon of the knife group, so the left arrow is hidden; its ownership flag is
            // "knife1", its equipped position is 1 under "1stOne", and its only shown stat is
            // "K1D".
            case (1):
                GunName.text = "UTX-70";
                left.SetActive(false);
                right.SetActive(true);

                // An ownership flag of 1 means owned; any other value, including the 0 returned
                // for a missing key, sends control to the purchase branch below.
                if ((PlayerPrefs.GetInt("knife1")) == 1)
                {
                    // Activates weapons[0] and deactivates the other nineteen, so only one model
                    // is visible whatever was shown before.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 0)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // "1stOne" stores the position, 1 to 5, of the equipped weapon within this
                    // group; a stored 1 marks this weapon as equipped and hides the equip control.
                    if ((PlayerPrefs.GetInt("1stOne")) == 1)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Only the damage level is checked here; at 10 the badge replaces both
                    // purchase and upgrade, while for example a level of 9 leaves the upgrade
                    // control on from the baseline.
                    if ((PlayerPrefs.GetInt("K1D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // Stored level times 0.1, so a "K1D" of 4 gives a fill of 0.4; the other three
                    // bars are not touched in this case.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("K1D")) * 0.1f;
                }
                else
                {
                    // Unowned weapon: both equip controls and the upgrade control are hidden and
                    // the purchase control is shown, overriding the baseline set at the top of
                    // OnRight.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // The model is still activated for an unowned weapon, so the player sees what
                    // the purchase control refers to.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 0)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Middle slot of the knife group, so both arrows are shown; keys are "knife2",
            // position 2 under "1stOne", and "K2D".
            case (2):
                GunName.text = "Nemesis";
                left.SetActive(true);
                right.SetActive(true);
                // Same ownership rule as index 1: only a stored 1 counts as owned.
                if ((PlayerPrefs.GetInt("knife2")) == 1)
                {
                    // Activates weapons[1] alone; index 2 of the switch maps to array element 1.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 1)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped only when "1stOne" holds 2; a stored 1 here leaves the equip
                    // control visible because another knife holds the slot.
                    if ((PlayerPrefs.GetInt("1stOne")) == 2)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // A "K2D" of exactly 10 switches to the badge; equality is used, so only the
                    // value 10 triggers it.
                    if ((PlayerPrefs.GetInt("K2D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "K2D" of 7 gives a damage fill of 0.7.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("K2D")) * 0.1f;
                }
                else
                {
                    // Unowned path for index 2; the same five toggles as the other purchase
                    // branches, ending with the purchase control on.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Shows weapons[1] for preview while the purchase control is visible.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 1)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                break;
            // Third knife slot, both arrows shown; keys "knife3", position 3 under "1stOne", and
            // "K3D".
            case (3):
                GunName.text = "scarab";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership test for index 3; a missing "knife3" reads 0 and leads to the purchase
                // branch.
                if ((PlayerPrefs.GetInt("knife3")) == 1)
                {
                    // Activates weapons[2] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 2)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "1stOne" equals 3.
                    if ((PlayerPrefs.GetInt("1stOne")) == 3)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 replaces upgrade and purchase with the badge.
                    if ((PlayerPrefs.GetInt("K3D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "K3D" of 2 gives a fill of 0.2; a level of 0 leaves the bar empty.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("K3D")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 3, hiding the equip pair and the upgrade control.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[2].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 2)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                break;
            // Fourth knife slot, both arrows shown; keys "knife4", position 4 under "1stOne", and
            // "K4D".
            case (4):
                GunName.text = "Halo";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 4.
                if ((PlayerPrefs.GetInt("knife4")) == 1)
                {
                    // Activates weapons[3] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 3)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "1stOne" holds 4; any other value shows the equip control.
                    if ((PlayerPrefs.GetInt("1stOne")) == 4)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Badge shown once "K4D" is 10.
                    if ((PlayerPrefs.GetInt("K4D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "K4D" of 5 fills the damage bar halfway, 0.5.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("K4D")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 4.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[3].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 3)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                break;
            // Last knife slot, so the right arrow is hidden; keys "knife5", position 5 under
            // "1stOne", and "K5D".
            case (5):
                GunName.text = "katana";
                left.SetActive(true);
                right.SetActive(false);
                // Ownership check for index 5.
                if ((PlayerPrefs.GetInt("knife5")) == 1)
                {
                    // Activates weapons[4] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 4)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "1stOne" equals 5.
                    if ((PlayerPrefs.GetInt("1stOne")) == 5)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Badge when "K5D" reaches 10.
                    if ((PlayerPrefs.GetInt("K5D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "K5D" of 10 gives a full bar at 1.0, matching the badge shown just above.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("K5D")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 5.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[4].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 4)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // First slot of the pistol group, so the left arrow is hidden; keys are "pistol1",
            // position 1 under "2ndOne", and four stat levels "P1D", "P1Bu", "P1Ac" and "P1R".
            case (6):
                GunName.text = "alfa combat";
                left.SetActive(false);
                right.SetActive(true);
                // Ownership check for index 6; only a stored 1 counts.
                if ((PlayerPrefs.GetInt("pistol1")) == 1)
                {
                    // Activates weapons[5] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 5)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // "2ndOne" holds the equipped position within the pistol group, kept apart
                    // from "1stOne", so one knife and one pistol can each be marked equipped at
                    // the same time.
                    if ((PlayerPrefs.GetInt("2ndOne")) == 1)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // From here on four independent checks each switch to the badge when their
                    // level is 10; any single one suffices, so with "P1D" at 10 and "P1Bu" at 3
                    // the badge shows and the upgrade control is hidden.
                    if ((PlayerPrefs.GetInt("P1D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // The checks only ever move the controls toward the badge and never back, so
                    // their order does not change the result.
                    if ((PlayerPrefs.GetInt("P1Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 alone is enough to show the badge.
                    if ((PlayerPrefs.GetInt("P1Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 alone is enough to show the badge.
                    if ((PlayerPrefs.GetInt("P1R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // The four fills are set in every owned pistol case; with levels 3, 5, 8 and
                    // 10 the bars read 0.3, 0.5, 0.8 and 1.0.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("P1D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("P1Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("P1Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("P1R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 6; the stat bars are not updated here, so they
                    // keep the previous weapon's values.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[5].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 5)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                break;
            // Second pistol slot, both arrows shown; keys "pistol2", position 2 under "2ndOne",
            // and the "P2" stat levels.
            case (7):
                GunName.text = "amt hard";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 7.
                if ((PlayerPrefs.GetInt("pistol2")) == 1)
                {
                    // Activates weapons[6] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 6)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "2ndOne" equals 2.
                    if ((PlayerPrefs.GetInt("2ndOne")) == 2)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P2D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge even if the other three are lower.
                    if ((PlayerPrefs.GetInt("P2Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P2Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P2R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "P2D" of 1 gives 0.1; all four bars are refreshed for this weapon.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("P2D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("P2Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("P2Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("P2R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 7.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[6].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 6)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Third pistol slot, both arrows shown; keys "pistol3", position 3 under "2ndOne", and
            // the "P3" stat levels.
            case (8):
                GunName.text = "astra a-60";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 8.
                if ((PlayerPrefs.GetInt("pistol3")) == 1)
                {
                    // Activates weapons[7] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 7)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "2ndOne" holds 3.
                    if ((PlayerPrefs.GetInt("2ndOne")) == 3)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P3D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P3Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P3Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P3R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "P3Ac" of 6 gives an accuracy fill of 0.6; each bar uses its own key.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("P3D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("P3Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("P3Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("P3R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 8.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[7].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 7)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Fourth pistol slot, both arrows shown; keys "pistol4", position 4 under "2ndOne",
            // and the "P4" stat levels.
            case (9):
                GunName.text = "beholla pistol";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 9.
                if ((PlayerPrefs.GetInt("pistol4")) == 1)
                {
                    // Activates weapons[8] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 8)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "2ndOne" equals 4.
                    if ((PlayerPrefs.GetInt("2ndOne")) == 4)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P4D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P4Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P4Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P4R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "P4R" of 9 gives a range fill of 0.9 while the badge stays off unless some
                    // other level is 10.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("P4D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("P4Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("P4Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("P4R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 9.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[8].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 8)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Last pistol slot, so the right arrow is hidden; keys "pistol5", position 5 under
            // "2ndOne", and the "P5" stat levels.
            case (10):
                GunName.text = "sif P-239";
                left.SetActive(true);
                right.SetActive(false);
                // Ownership check for index 10.
                if ((PlayerPrefs.GetInt("pistol5")) == 1)
                {
                    // Activates weapons[9] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 9)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "2ndOne" equals 5.
                    if ((PlayerPrefs.GetInt("2ndOne")) == 5)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P5D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P5Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P5Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("P5R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // Levels of 0, 0, 0 and 2 give fills of 0, 0, 0 and 0.2.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("P5D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("P5Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("P5Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("P5R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 10.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[9].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 9)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // First slot of the rifle group, so the left arrow is hidden; this case reads no
            // ownership key and has no purchase branch, so the purchase control stays off from the
            // baseline and the equip pair and stat bars are always drawn.
            case (11):
                GunName.text = "mp5";
                left.SetActive(false);
                right.SetActive(true);

                    // Activates weapons[10] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 10)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // "3rdOne" holds the equipped position within the rifle group; a stored 1
                    // marks this weapon as equipped.
                    if ((PlayerPrefs.GetInt("3rdOne")) == 1)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level "R1D" at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R1D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R1Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R1Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R1R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // With every "R1" key missing, all four reads return 0 and every bar is empty.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("R1D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("R1Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("R1Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("R1R")) * 0.1f;

                break;
            // Second rifle slot, both arrows shown; keys "rifle2", position 2 under "3rdOne", and
            // the "R2" stat levels.
            case (12):
                GunName.text = "ak-47";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 12.
                if ((PlayerPrefs.GetInt("rifle2")) == 1)
                {
                    // Activates weapons[11] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 11)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "3rdOne" equals 2.
                    if ((PlayerPrefs.GetInt("3rdOne")) == 2)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R2D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R2Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R2Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R2R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "R2Bu" of 4 gives a bullets fill of 0.4.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("R2D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("R2Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("R2Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("R2R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 12.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[11].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 11)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Third rifle slot, both arrows shown; keys "rifle3", position 3 under "3rdOne", and
            // the "R3" stat levels.
            case (13):
                GunName.text = "M-4";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 13.
                if ((PlayerPrefs.GetInt("rifle3")) == 1)
                {
                    // Activates weapons[12] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 12)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "3rdOne" equals 3.
                    if ((PlayerPrefs.GetInt("3rdOne")) == 3)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R3D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R3Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R3Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R3R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // Four fills, each level times 0.1.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("R3D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("R3Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("R3Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("R3R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 13.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[12].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 12)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Fourth rifle slot, both arrows shown; keys "rifle4", position 4 under "3rdOne", and
            // the "R4" stat levels.
            case (14):
                GunName.text = "shotgun-16";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 14.
                if ((PlayerPrefs.GetInt("rifle4")) == 1)
                {
                    // Activates weapons[13] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 13)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "3rdOne" equals 4.
                    if ((PlayerPrefs.GetInt("3rdOne")) == 4)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R4D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R4Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R4Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R4R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "R4D" of 8 gives a damage fill of 0.8.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("R4D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("R4Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("R4Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("R4R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 14.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[13].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 13)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Last rifle slot, so the right arrow is hidden; keys "rifle5", position 5 under
            // "3rdOne", and the "R5" stat levels.
            case (15):
                GunName.text = "machine gun";
                left.SetActive(true);
                right.SetActive(false);
                // Ownership check for index 15.
                if ((PlayerPrefs.GetInt("rifle5")) == 1)
                {
                    // Activates weapons[14] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 14)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "3rdOne" equals 5.
                    if ((PlayerPrefs.GetInt("3rdOne")) == 5)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R5D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R5Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R5Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("R5R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // Four fills from the "R5" levels.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("R5D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("R5Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("R5Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("R5R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 15.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[14].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 14)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
           
            // First slot of the sniper group, so the left arrow is hidden; keys "sniper1",
            // position 1 under "4thOne", and the "S1" stat levels.
            case (16):
                GunName.text = "As-50";
                left.SetActive(false);
                right.SetActive(true);
                // Ownership check for index 16.
                if ((PlayerPrefs.GetInt("sniper1")) == 1)
                {
                    // Activates weapons[15] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 15)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // "4thOne" holds the equipped position within the sniper group; a stored 1
                    // marks this weapon as equipped.
                    if ((PlayerPrefs.GetInt("4thOne")) == 1)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S1D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S1Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S1Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S1R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "S1R" of 7 gives a range fill of 0.7.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("S1D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("S1Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("S1Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("S1R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 16.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[15].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 15)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Second sniper slot, both arrows shown; keys "sniper2", position 2 under "4thOne",
            // and the "S2" stat levels.
            case (17):
                GunName.text = "Ms-elite";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 17.
                if ((PlayerPrefs.GetInt("sniper2")) == 1)
                {
                    // Activates weapons[16] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 16)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "4thOne" equals 2.
                    if ((PlayerPrefs.GetInt("4thOne")) == 2)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S2D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S2Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S2Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S2R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // Four fills from the "S2" levels.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("S2D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("S2Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("S2Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("S2R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 17.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[16].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 16)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                break;
            // Third sniper slot, both arrows shown; keys "sniper3", position 3 under "4thOne", and
            // the "S3" stat levels.
            case (18):
                GunName.text = "Dragunov-80";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 18.
                if ((PlayerPrefs.GetInt("sniper3")) == 1)
                {
                    // Activates weapons[17] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 17)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "4thOne" equals 3.
                    if ((PlayerPrefs.GetInt("4thOne")) == 3)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S3D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S3Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S3Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S3R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // A "S3D" of 3 gives a damage fill of 0.3.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("S3D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("S3Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("S3Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("S3R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 18.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[17].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 17)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                break;
            // Fourth sniper slot, both arrows shown; keys "sniper4", position 4 under "4thOne",
            // and the "S4" stat levels.
            case (19):
                GunName.text = "sniper 32-A";
                left.SetActive(true);
                right.SetActive(true);
                // Ownership check for index 19.
                if ((PlayerPrefs.GetInt("sniper4")) == 1)
                {
                    // Activates weapons[18] only.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 18)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "4thOne" equals 4.
                    if ((PlayerPrefs.GetInt("4thOne")) == 4)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S4D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S4Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S4Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S4R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // Four fills from the "S4" levels.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("S4D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("S4Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("S4Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("S4R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 19.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[18].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 18)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }
                break;
            // Last slot overall, so the right arrow is hidden; keys "sniper5", position 5 under
            // "4thOne", and the "S5" stat levels; the next call stores 21, which matches no case.
            case (20):
                GunName.text = "msr-elite";
                left.SetActive(true);
                right.SetActive(false);
                // Ownership check for index 20.
                if ((PlayerPrefs.GetInt("sniper5")) == 1)
                {
                    // Activates weapons[19], the last element the loops touch.
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 19)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                    // Equipped when "4thOne" equals 5.
                    if ((PlayerPrefs.GetInt("4thOne")) == 5)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // Damage level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S5D")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Bullets level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S5Bu")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Accuracy level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S5Ac")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }

                    // Range level at 10 shows the badge.
                    if ((PlayerPrefs.GetInt("S5R")) == 10)
                    {
                        buyUpgrade.SetActive(false);
                        buyWeapon.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    // With "S5D" 10 and the other three at 2, the bars read 1.0, 0.2, 0.2 and 0.2,
                    // and the badge is shown.
                    damageBar.fillAmount = (PlayerPrefs.GetInt("S5D")) * 0.1f;
                    bulletsBar.fillAmount = (PlayerPrefs.GetInt("S5Bu")) * 0.1f;
                    accuracyBar.fillAmount = (PlayerPrefs.GetInt("S5Ac")) * 0.1f;
                    rangeBar.fillAmount = (PlayerPrefs.GetInt("S5R")) * 0.1f;
                }
                else
                {
                    // Purchase branch for index 20.
                    equip.SetActive(false);
                    equiped.SetActive(false);
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(false);
                     buyWeapon.SetActive(true);
                    // Preview loop for weapons[19].
                    for (int i = 0; i < 20; i++)
                    {
                        if (i == 19)
                        {
                            weapons[i].SetActive(true);
                        }
                        else
                        {
                            weapons[i].SetActive(false);
                        }
                    }
                }

                // No default case, so an index outside 1 to 20 leaves the name, arrows, models and
                // bars as the previous weapon left them.
                break;

        }
    }
}
