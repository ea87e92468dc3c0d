/*
 * On a one-finger touch that ends over this object's GUI texture, plays its sound, shows a
 * Chartboost interstitial, then calls LoadInterstitialAd(true).
 */
using UnityEngine;

public class ButtonMoreApps : MonoBehaviour 
{
	void  Update () 
	{
		if (Input.touchCount == 1){
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Ended){
				if(this.guiTexture.HitTest(touch.position)){
					
					audio.Play();
					
					ChartboostAd.Instance().ShowInterstitialAd();
					ChartboostAd.Instance().LoadInterstitialAd(true);
				}
			}
		}
	}
}
