/*
 * Picks the panel that opens when this scene starts, using one-shot PlayerPrefs flags that are
 * reset to 0 once read. The mission panel wins over the loading panel, and the main menu shows
 * only when neither flag is set.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using DG.Tweening;
using UnityEngine.UI;

public class MainUIController : MonoBehaviour
{
	public GameObject MissionPanel;
	public GameObject Main1;
	public GameObject MainS;
	public GameObject LoadingPanel;

	public GameObject playerFriend;

	public GameObject goldBuy;

	public GameObject friendbuy;

	void Start()
	{
		// The friend offer is checked on its own, so it can open on top of whichever panel
		// follows.
		if (PlayerPrefs.GetInt ("FriendNeed") == 1) 
		{
			PlayerPrefs.SetInt ("FriendNeed", 0);
			playerFriend.SetActive (true);
		} 

		if (PlayerPrefs.GetInt ("InGame") == 1) 
		{
			PlayerPrefs.SetInt ("InGame", 0);
			MissionPanel.SetActive (true);
		} 

		else if (PlayerPrefs.GetInt ("InGameL") == 1) 
		{
			PlayerPrefs.SetInt ("InGameL", 0);
			LoadingPanel.SetActive (true);
		} 

		else 
		{
			Main1.SetActive (true);
			MainS.SetActive (true);
		}
	}

	public void OnCross()
	{
		playerFriend.SetActive (false);
	}

	public void OnBuyFriend()
	{
		// Costs 20 gold; without enough, the gold shop opens and nothing is spent.
		if (PlayerPrefs.GetInt ("gold") >= 20) 
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - 20);
			PlayerPrefs.SetInt ("Friend", 1);
			playerFriend.SetActive (false);
			friendbuy.SetActive (true);
		}

		else 
		{
			goldBuy.SetActive (true);
		}
	}

	public void OnCrossFriend()
	{
		friendbuy.SetActive (false);
	}

}
