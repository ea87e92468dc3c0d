using UnityEngine;

[System.Serializable]
public class ButtonExit : MonoBehaviour	{
	
	public  GameObject questionExit;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Exit
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// The question flag lets only one exit prompt exist. Touch and the back key both set
			// it before instantiating.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.question == false)
			{
				Controller.question = true;
				Instantiate(questionExit);
			}
		}
		
		// Código das teclas do aparelho
		
		if (Input.GetKeyDown(KeyCode.Escape) && Controller.question == false) {
			Controller.question = true;
			Instantiate(questionExit);
		}
	}
}
