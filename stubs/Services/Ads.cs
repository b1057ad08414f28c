// Stand-in for the ad service: the object that gets StartInterstitialAd logs the request and shows nothing.
using UnityEngine;

public class Ads : MonoBehaviour
{
	void StartInterstitialAd()
	{
		Engine.Log("Ads: interstitial ad requested, nothing shown");
	}
}
