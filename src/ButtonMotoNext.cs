using UnityEngine;

[System.Serializable]
public class ButtonMotoNext : MonoBehaviour	{
	
	// Update is called once per frame
	public void Update () {
		
		// Código da Seta da Próxima Moto
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// Motorcycle 5 is the last one.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.moto < 5)
			{
				Controller.moto++;
			}
		}
	}
}
