/*
 * Alternates interstitials on each Start: when Controller.ad is 1 it shows the AdmobAd one,
 * otherwise it instantiates the assigned prefab.
 */
using UnityEngine;

[System.Serializable]
public class ShowAds : MonoBehaviour
{
    public GameObject mobileCoreShowInterstitial;
	public void Start ()
    {
       if (Controller.ad==1)
		{
			Controller.ad=2;
			AdmobAd.Instance().ShowInterstitialAd();
		}
		else
		{
			Controller.ad=1;
			Instantiate(mobileCoreShowInterstitial);		
		}
	}
}
