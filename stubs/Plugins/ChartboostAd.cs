// Stand-in for the Chartboost SDK: shows no ad; it records each call for the host and the tests.
using UnityEngine;

public class ChartboostAd
{
	static readonly ChartboostAd instance = new ChartboostAd ();

	public static ChartboostAd Instance ()
	{
		return instance;
	}

	public void LoadInterstitialAd (bool isTest)
	{
		Engine.Record ("Chartboost LoadInterstitialAd");
	}

	public void ShowInterstitialAd ()
	{
		Engine.Record ("Chartboost ShowInterstitialAd");
	}
}
