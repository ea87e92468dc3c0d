using UnityEngine;

[System.Serializable]
public class ButtonHome : MonoBehaviour	{

	public  GameObject ShowAds;
	public  GameObject backGroundLoadingHome;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Home
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				GetComponent<AudioSource>().Play();
				// The ad object is created before the loading screen, so the interstitial is
				// requested before the scene change.
				Instantiate(ShowAds);
				Instantiate(backGroundLoadingHome);
			}
		}
	}
}
