/*
 * Drives the mission briefing screen: it shows the mission number and the currency and consumable
 * counts from PlayerPrefs, and lets the player spend energy to start, pick a weapon upgrade, or
 * buy consumables. Every value it displays lives in PlayerPrefs, and LateUpdate re-reads them each
 * frame, so changes made by other panels appear without explicit refresh calls. Buying takes three
 * steps: a buy method checks the balance and stores the choice in HeavyWeapon, OnYesPer charges
 * and shows the reward panel, and OnEquipmentColl adds the item and clears the choice.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using admob;

public class MissionController : MonoBehaviour 
{
	public GameObject missionPanel;
	public GameObject loadingPanel;
	public GameObject LoadingCont;
	public GameObject levelPanel;
	public GameObject energyAnim;
	public GameObject cashBuy;
	public GameObject goldBuy;
	public GameObject energyBuy;

	public Text gernadeCount;
	public Text healthCount;
	public Text injectionCount;

	public Text cash;
	public Text gold;
	public Text energy;

	public Text missionNumber;
	public Text missionStatement;

	/// <summary>
	/// Each array needs at least five entries; LateUpdate shows the one whose index plus one equals
	/// the stored rank for that slot and hides the rest.
	/// </summary>
	public GameObject[] firstOne;
	public GameObject[] secondOne;
	public GameObject[] thirdOne;
	public GameObject[] fourthOne;

	public GameObject weaponUpgradation;

	public GameObject permissionPanel;

	/// <summary>
	/// Read from LevelCount once in Start; LateUpdate reuses this copy, so a later change to
	/// LevelCount shows only after this object starts again.
	/// </summary>
	int levelNumber;

	public AudioClip clickSound,bonusSound;

	public GameObject rewardPanel;

	public GameObject gernadeI;
	public GameObject healthI;
	public GameObject injectionI;
	public GameObject particleI;

	public GameObject playerFriend;

	/// <summary>
	/// Found by the MainCamera tag in Start; its AudioSource plays every click and bonus sound
	/// here, so Start must run before any button handler.
	/// </summary>
	GameObject cam;

	/// <summary>
	/// Set to 1 while EnergyAnim runs and back to 0 when it ends, so repeated taps on start deduct
	/// energy only once.
	/// </summary>
	int click;

	void Start () 
	{
		// The ff flag makes the friend panel open only on the first visit; it is set to 1 right
		// after.
		if (PlayerPrefs.GetInt ("ff") != 1) 
		{
			playerFriend.SetActive (true);
			PlayerPrefs.SetInt ("ff", 1);
		}

		// WaitForSeconds counts scaled time, so with a time scale of 0 the waits in EnergyAnim and
		// waitEquip would never finish.
		Time.timeScale = 1f;

		cam = GameObject.FindGameObjectWithTag ("MainCamera");

		gernadeCount.text = PlayerPrefs.GetInt ("gernade").ToString ();
		healthCount.text = PlayerPrefs.GetInt ("health").ToString ();
		injectionCount.text = PlayerPrefs.GetInt ("injection").ToString ();

		cash.text = PlayerPrefs.GetInt ("silver").ToString ();
		gold.text = PlayerPrefs.GetInt ("gold").ToString ();
		energy.text = PlayerPrefs.GetInt ("energy").ToString ();

		levelNumber = PlayerPrefs.GetInt ("LevelCount");

		// Values outside 1 to 30, including 0 when LevelCount was never saved, leave the mission
		// label's text unchanged.
		switch (levelNumber) 
		{
		case 1:
			missionNumber.text = "Mission 1";
			break;

		case 2:
			missionNumber.text = "Mission 2";
			break;

		case 3:
			missionNumber.text = "Mission 3";
			break;

		case 4:
			missionNumber.text = "Mission 4";
			break;

		case 5:
			missionNumber.text = "Mission 5";
			break;

		case 6:
			missionNumber.text = "Mission 6";
			break;

		case 7:
			missionNumber.text = "Mission 7";
			break;

		case 8:
			missionNumber.text = "Mission 8";
			break;

		case 9:
			missionNumber.text = "Mission 9";
			break;

		case 10:
			missionNumber.text = "Mission 10";
			break;

		case 11:
			missionNumber.text = "Mission 11";
			break;

		case 12:
			missionNumber.text = "Mission 12";
			break;

		case 13:
			missionNumber.text = "Mission 13";
			break;

		case 14:
			missionNumber.text = "Mission 14";
			break;

		case 15:
			missionNumber.text = "Mission 15";
			break;

		case 16:
			missionNumber.text = "Mission 16";
			break;

		case 17:
			missionNumber.text = "Mission 17";
			break;

		case 18:
			missionNumber.text = "Mission 18";
			break;

		case 19:
			missionNumber.text = "Mission 19";
			break;

		case 20:
			missionNumber.text = "Mission 20";
			break;

		case 21:
			missionNumber.text = "Mission 21";
			break;

		case 22:
			missionNumber.text = "Mission 22";
			break;

		case 23:
			missionNumber.text = "Mission 23";
			break;

		case 24:
			missionNumber.text = "Mission 24";
			break;

		case 25:
			missionNumber.text = "Mission 25";
			break;

		case 26:
			missionNumber.text = "Mission 26";
			break;

		case 27:
			missionNumber.text = "Mission 27";
			break;

		case 28:
			missionNumber.text = "Mission 28";
			break;

		case 29:
			missionNumber.text = "Mission 29";
			break;

		case 30:
			missionNumber.text = "Mission 30";
			break;
		}
	}

	/// <summary>
	/// Each of the four upgrade buttons stores Rifle as that slot's rank plus 0, 5, 10 or 15, so
	/// with ranks 1 to 5 every slot gets its own block of five values; for example, a second-slot
	/// rank of 3 gives Rifle 8.
	/// </summary>
	public void OnFirstWeaponUp()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		PlayerPrefs.SetInt ("Rifle", PlayerPrefs.GetInt ("1stOne"));
		PlayerPrefs.SetInt ("MissionUp",1);
		weaponUpgradation.SetActive (true);
		missionPanel.SetActive (false);
	}

	public void OnSecondWeaponUp()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		PlayerPrefs.SetInt ("Rifle", PlayerPrefs.GetInt ("2ndOne")+5);
		PlayerPrefs.SetInt ("MissionUp",1);
		weaponUpgradation.SetActive (true);
		missionPanel.SetActive (false);
	}

	public void OnThirdWeaponUp()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		PlayerPrefs.SetInt ("Rifle", PlayerPrefs.GetInt ("3rdOne")+10);
		PlayerPrefs.SetInt ("MissionUp",1);
		weaponUpgradation.SetActive (true);
		missionPanel.SetActive (false);
	}

	public void OnFourthWeaponUp()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		PlayerPrefs.SetInt ("Rifle", PlayerPrefs.GetInt ("4thOne")+15);
		PlayerPrefs.SetInt ("MissionUp",1);
		weaponUpgradation.SetActive (true);
		missionPanel.SetActive (false);
	}

	/// <summary>
	/// Runs every frame after Update and rewrites all labels and rank markers from PlayerPrefs, so
	/// purchases made in other panels appear on the next frame.
	/// </summary>
	void LateUpdate()
	{
		switch (levelNumber) 
		{
		case 1:
			missionNumber.text = "Mission 1";
			break;

		case 2:
			missionNumber.text = "Mission 2";
			break;

		case 3:
			missionNumber.text = "Mission 3";
			break;

		case 4:
			missionNumber.text = "Mission 4";
			break;

		case 5:
			missionNumber.text = "Mission 5";
			break;

		case 6:
			missionNumber.text = "Mission 6";
			break;

		case 7:
			missionNumber.text = "Mission 7";
			break;

		case 8:
			missionNumber.text = "Mission 8";
			break;

		case 9:
			missionNumber.text = "Mission 9";
			break;

		case 10:
			missionNumber.text = "Mission 10";
			break;

		case 11:
			missionNumber.text = "Mission 11";
			break;

		case 12:
			missionNumber.text = "Mission 12";
			break;

		case 13:
			missionNumber.text = "Mission 13";
			break;

		case 14:
			missionNumber.text = "Mission 14";
			break;

		case 15:
			missionNumber.text = "Mission 15";
			break;

		case 16:
			missionNumber.text = "Mission 16";
			break;

		case 17:
			missionNumber.text = "Mission 17";
			break;

		case 18:
			missionNumber.text = "Mission 18";
			break;

		case 19:
			missionNumber.text = "Mission 19";
			break;

		case 20:
			missionNumber.text = "Mission 20";
			break;

		case 21:
			missionNumber.text = "Mission 21";
			break;

		case 22:
			missionNumber.text = "Mission 22";
			break;

		case 23:
			missionNumber.text = "Mission 23";
			break;

		case 24:
			missionNumber.text = "Mission 24";
			break;

		case 25:
			missionNumber.text = "Mission 25";
			break;

		case 26:
			missionNumber.text = "Mission 26";
			break;

		case 27:
			missionNumber.text = "Mission 27";
			break;

		case 28:
			missionNumber.text = "Mission 28";
			break;

		case 29:
			missionNumber.text = "Mission 29";
			break;

		case 30:
			missionNumber.text = "Mission 30";
			break;
		}

		cash.text = PlayerPrefs.GetInt ("silver").ToString ();
		gold.text = PlayerPrefs.GetInt ("gold").ToString ();
		energy.text = PlayerPrefs.GetInt ("energy").ToString ();

		// For each slot, exactly one marker is active when the stored rank is 1 to 5; a rank of 3
		// activates index 2. A rank of 0 or above 5 hides all five.
		for (int i = 0; i <= 4; i++) 
		{
			if (i + 1 == PlayerPrefs.GetInt ("1stOne")) 
			{
				firstOne [i].SetActive (true);
			} 

			else 
			{
				firstOne [i].SetActive (false);
			}

			if (i + 1 == PlayerPrefs.GetInt ("2ndOne")) 
			{
				secondOne [i].SetActive (true);
			} 

			else 
			{
				secondOne [i].SetActive (false);
			}

			if (i + 1 == PlayerPrefs.GetInt ("3rdOne")) 
			{
				thirdOne [i].SetActive (true);
			} 

			else 
			{
				thirdOne [i].SetActive (false);
			}

			if (i + 1 == PlayerPrefs.GetInt ("4thOne")) 
			{
				fourthOne [i].SetActive (true);
			} 

			else 
			{
				fourthOne [i].SetActive (false);
			}
		}

		gernadeCount.text = PlayerPrefs.GetInt ("gernade").ToString ();
		healthCount.text = PlayerPrefs.GetInt ("health").ToString ();
		injectionCount.text = PlayerPrefs.GetInt ("injection").ToString ();
	}

	/// <summary>
	/// The deduction runs before the first yield, which happens inside StartCoroutine, so the
	/// balance drops at once while the panel switch waits one second with the energy animation
	/// showing.
	/// </summary>
	IEnumerator EnergyAnim()
	{
		PlayerPrefs.SetInt ("energy", PlayerPrefs.GetInt ("energy") - 5);
		yield return new WaitForSeconds (1f);
		click = 0;
		missionPanel.SetActive (false);
		loadingPanel.SetActive (true);
		LoadingCont.SetActive (true);
	}

	/// <summary>
	/// Ignored while click is 1. Starting needs 5 energy: with 7 the player goes on and keeps 2,
	/// and a later attempt with 2 opens the energy shop instead.
	/// </summary>
	public void OnStart()
	{
		if (click == 0) 
		{
			cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);

			if (PlayerPrefs.GetInt ("energy") >= 5) 
			{
				energyAnim.SetActive (true);
				click = 1;
				StartCoroutine (EnergyAnim ());
			} 

			else 
			{
				energyBuy.SetActive (true);
			}
		}
	}

	public void OnBack()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		levelPanel.SetActive (true);
		missionPanel.SetActive (false);
	}

	/// <summary>
	/// The banner appears only when ADSUNLOCK is not 1; the three shop-opening methods differ only
	/// in which panel they activate.
	/// </summary>
	public void OnCashBuy()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}

		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		cashBuy.SetActive (true);
	}

	public void OnGoldBuy()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}

		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		goldBuy.SetActive (true);
	}

	public void OnEnergyBuy()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
		
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);
		energyBuy.SetActive (true);
	}

	/// <summary>
	/// Charges the amount the matching buy method checked (30 silver for a grenade, 30 gold for
	/// health, 50 gold for an injection) and shows only that item's icon. For any other HeavyWeapon
	/// value nothing is charged and no icon changes, yet the reward panel still opens.
	/// </summary>
	public void OnYesPer()
	{
		switch (PlayerPrefs.GetInt ("HeavyWeapon")) 
		{
		case 1:
				PlayerPrefs.SetInt ("silver", PlayerPrefs.GetInt ("silver") - 30);
			gernadeI.SetActive (true);
			injectionI.SetActive (false);
			healthI.SetActive (false);
			break;

		case 2:
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - 30);
			gernadeI.SetActive (false);
			injectionI.SetActive (false);
			healthI.SetActive (true);
			break;

		case 3:
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - 50);
			gernadeI.SetActive (false);
			injectionI.SetActive (true);
			healthI.SetActive (false);
			break;
		}

		rewardPanel.SetActive (true);
		permissionPanel.SetActive (false);
	}

	public void OnEquipmentColl()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (bonusSound);

		// The item is added on collection, separately from the charge in OnYesPer. Both methods
		// read the same HeavyWeapon value, so it must not change between them. It is cleared once
		// the item is added, so a second tap before the panel closes adds nothing.
		switch (PlayerPrefs.GetInt ("HeavyWeapon")) 
		{
		case 1:
				PlayerPrefs.SetInt ("gernade", PlayerPrefs.GetInt ("gernade") + 1);
			break;

		case 2:
				PlayerPrefs.SetInt ("health", PlayerPrefs.GetInt ("health") + 1);
			break;

		case 3:
				PlayerPrefs.SetInt ("injection", PlayerPrefs.GetInt ("injection") + 1);
			break;
		}
		PlayerPrefs.SetInt ("HeavyWeapon", 0);

		particleI.SetActive (true);
		StartCoroutine (waitEquip ());
	}

	/// <summary>
	/// Gives the particle effect half a second before both it and the reward panel close.
	/// </summary>
	public IEnumerator waitEquip()
	{
		yield return new WaitForSeconds (0.5f);
		particleI.SetActive (false);
		rewardPanel.SetActive (false);
	}

	/// <summary>
	/// Declining only closes the panel; HeavyWeapon is not cleared here and keeps the last choice.
	/// </summary>
	public void OnNoPer()
	{
		permissionPanel.SetActive (false);
	}

	/// <summary>
	/// The balance is checked here but not spent; the charge comes in OnYesPer after confirmation.
	/// Without 30 silver the cash shop opens instead of the confirmation panel.
	/// </summary>
	public void OnGernadeBuy()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);

		if (PlayerPrefs.GetInt ("silver") >= 30) 
		{
			PlayerPrefs.SetInt ("HeavyWeapon",1);
			permissionPanel.SetActive (true);
		} 

		else 
		{
			cashBuy.SetActive (true);
		}
	}

	/// <summary>
	/// Same flow paid in gold: 30 for health here and 50 for an injection below, each storing its
	/// own HeavyWeapon code.
	/// </summary>
	public void OnHealthBuy()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);

		if (PlayerPrefs.GetInt ("gold") >= 30) 
		{
			PlayerPrefs.SetInt ("HeavyWeapon",2);
			permissionPanel.SetActive (true);
		} 

		else 
		{
			goldBuy.SetActive (true);
		}
	}

	public void OnInjectionBuy()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (clickSound);

		if (PlayerPrefs.GetInt ("gold") >= 50) 
		{
			PlayerPrefs.SetInt ("HeavyWeapon",3);
			permissionPanel.SetActive (true);
		} 

		else 
		{
			goldBuy.SetActive (true);
		}
	}
}
