// Stand-in for the AdMob Android ad plug-in: logs each call and keeps whether a banner is up.
// No ad service is reached.
using UnityEngine;

public enum AdMobAndroidAd
{
	smartBanner
}

public enum AdMobAdPlacement
{
	TopCenter
}

public static class AdMobAndroid
{
	public static bool bannerUp;

	public static void init(string publisherId)
	{
		Debug.Log("AdMob init " + publisherId);
	}

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		bannerUp = true;
		Debug.Log("AdMob createBanner " + type + " " + placement);
	}

	public static void destroyBanner()
	{
		bannerUp = false;
		Debug.Log("AdMob destroyBanner");
	}
}
