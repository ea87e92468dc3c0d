using UnityEngine;

[System.Serializable]
public class ButtonCity03 : MonoBehaviour	{
	
	public  GameObject backGroundLoading;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Escolher
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// A tap is ignored until city 3 has been bought, i.e. city03 is 1.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.city03 == 1)
			{
				GetComponent<AudioSource>().Play();
				Controller.city = 3;
				Instantiate(backGroundLoading);
			}
		}
	}
}
