using UnityEngine;

[System.Serializable]
public class ButtonMotoPrevious : MonoBehaviour	{
	
	// Update is called once per frame
	public void Update () {
		
		// Código da Seta da Moto Anterior
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// Motorcycle 1 is the first one.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.moto > 1)
			{
				Controller.moto--;
			}
		}
	}
}
