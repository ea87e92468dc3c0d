using UnityEngine;

[System.Serializable]
public class ButtonPlay : MonoBehaviour	{

	public  GameObject backGroundLoading;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Play
		if(Input.touchCount == 1 && Controller.question != true){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){	
				GetComponent<AudioSource>().Play();
				Instantiate(backGroundLoading);
			}
		}
	}
}
