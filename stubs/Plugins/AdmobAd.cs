// Stand-in for the AdMob SDK: shows no ad; it records each call for the host and the tests.
using UnityEngine;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance ()
	{
		return instance;
	}

	public void LoadInterstitialAd (bool isTest)
	{
		Engine.Record ("AdMob LoadInterstitialAd");
	}

	public void ShowInterstitialAd ()
	{
		Engine.Record ("AdMob ShowInterstitialAd");
	}

	public void RefreshBannerAd ()
	{
		Engine.Record ("AdMob RefreshBannerAd");
	}
}
