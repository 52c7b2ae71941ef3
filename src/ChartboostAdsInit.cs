/*
 * Caches a Chartboost startup interstitial as soon as the object wakes.
 */
using UnityEngine;

public class ChartboostAdsInit : MonoBehaviour 
{
	void Awake ()
	{
		LoadAds();
	}

	void LoadAds()
	{
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Startup);
	}
}
