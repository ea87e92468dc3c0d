using UnityEngine;

[System.Serializable]
public class ButtonCity02 : MonoBehaviour	{
	
	public  GameObject backGroundLoading;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Escolher
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// A tap is ignored until city 2 has been bought, i.e. city02 is 1.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.city02 == 1)
			{
				GetComponent<AudioSource>().Play();
				Controller.city = 2;
				Instantiate(backGroundLoading);
			}
		}
	}
}
