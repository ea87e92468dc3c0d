using UnityEngine;

[System.Serializable]
public class ButtonRestart : MonoBehaviour	{
	
	public  GameObject ShowAds;
	public  GameObject backGroundLoading;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Restart
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))	
			{	
				GetComponent<AudioSource>().Play();
				// The ad object is created before the loading screen, so the interstitial is
				// requested before the reload.
				Instantiate(ShowAds);
				Instantiate(backGroundLoading);
			}
		}
	}
}
