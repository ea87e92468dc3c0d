/*
 * Counts the engine's ad events to check that two ShowAds copies in a row use AdMob first and then
 * a mobileCore object, that the AdMob banner refresh keeps a one-minute timer across a scene load,
 * and that an AdsPauseGame object holds the Play button's scene change until an AdsResumeGame
 * object appears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
	static int Said (string what)
	{
		return Engine.Events.Count (e => e == what);
	}

	[Fact]
	public void AdsAlternateAndTheBannerRefreshesEveryMinute ()
	{
		Menu ();
		Object.Instantiate (Scenes.showAds);
		Engine.Advance (Engine.FrameLength);
		Assert.Equal (1, Said ("AdMob ShowInterstitialAd"));
		Assert.Null (GameObject.Find ("mobileCoreShowInterstitial(Clone)"));
		Object.Instantiate (Scenes.showAds);
		Engine.Advance (Engine.FrameLength);
		Assert.Equal (1, Said ("AdMob ShowInterstitialAd"));
		Assert.NotNull (GameObject.Find ("mobileCoreShowInterstitial(Clone)"));
		Assert.Equal (1, Time.timeScale);

		Assert.Equal (0, Said ("AdMob RefreshBannerAd"));
		// Menu already advanced 3.1 s, so this takes the clock just past 60 s.
		Engine.Advance (57);
		Assert.Equal (1, Said ("AdMob RefreshBannerAd"));
		Engine.Load ("MenuSelect");
		Engine.Advance (60);
		Assert.Equal (2, Said ("AdMob RefreshBannerAd"));
	}

	[Fact]
	public void AdsPauseStallsTheGameUntilAdsResume ()
	{
		Menu ();
		User.Tap ("ButtonPlay");
		new GameObject ("Ad").AddComponent<AdsPauseGame> ();
		Engine.Advance (2);
		Assert.Equal ("MenuMain", Engine.Level);
		new GameObject ("AdClosed").AddComponent<AdsResumeGame> ();
		Engine.Advance (1.1f);
		Assert.Equal ("MenuSelect", Engine.Level);
	}
}
