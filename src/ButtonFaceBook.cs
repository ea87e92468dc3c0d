using UnityEngine;

[System.Serializable]
public class ButtonFaceBook : MonoBehaviour	{

	// Update is called once per frame
	public void Update () {
		
		// Código do Botão FaceBook
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{	
				GetComponent<AudioSource>().Play();
				// This opens the external browser or app. Nothing in this scene changes.
				Application.OpenURL("https://www.facebook.com/example.studio");
			}
		}
	}
}
