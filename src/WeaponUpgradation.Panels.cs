/*
 * Button handlers for the weapon upgrade screen: back returns to the mission or weapon buy panel,
 * and each buy action plays a click and opens its purchase panel.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour {
	public void OnBack(){
		cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
		// A MissionUp value of 1 sends back to the mission panel; it is reset to -1 so a later
		// press goes to the buy panel unless set to 1 again.
		if(PlayerPrefs.GetInt ("MissionUp") == 1) {
			PlayerPrefs.SetInt ("MissionUp", -1);
			mission.SetActive(true);
			weaponUpPanel.SetActive(false);
		} else {
			weaponUpPanel.SetActive(false);
			weaponBuyPanel.SetActive(true);	
		}
	}

	public void SilverBuy(){
		// Any ADSUNLOCK value except 1 shows the banner, including 0, which GetInt returns for an
		// unset key.
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
		cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
		silverBuy.SetActive(true);
	}
	
	public void GoldBuy(){
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
		cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
		goldBuy.SetActive(true);
	}

	public void EnergyBuy(){
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
		cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
		energyBuy.SetActive(true);
	}
}
