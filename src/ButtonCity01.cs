using UnityEngine;

[System.Serializable]
public class ButtonCity01 : MonoBehaviour	{
	
	public  GameObject backGroundLoading;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Escolher
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				GetComponent<AudioSource>().Play();
				// City 1 needs no purchase, so it can always be chosen.
				Controller.city = 1;
				// The loading background prefab is expected to load the level for the chosen city.
				Instantiate(backGroundLoading);
			}
		}
	}
}
