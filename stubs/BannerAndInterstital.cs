// Stand-in for the game's ad service (banners, interstitials and rewarded videos), which can't be
// had here: it shows no ad and grants nothing.
using UnityEngine;

public class BannerAndInterstital : MonoBehaviour
{
	public static BannerAndInterstital Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>Asks for a rewarded video; no ad is shown, so no coins are granted.</summary>
	public void WatcUnityAdsVideoForCoins()
	{
		Debug.Log("BannerAndInterstital: no ad service, no video shown");
	}
}
