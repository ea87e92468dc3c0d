using UnityEngine;

[System.Serializable]
public class Question_Exit_Exit : MonoBehaviour	{
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Não da Pergunta Exit
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))	
			{	
				// The flag is cleared before quitting, which matters on platforms where Quit is
				// ignored and the app keeps running.
				Controller.question = false;
				Application.Quit();
			}
		}
	}

}
