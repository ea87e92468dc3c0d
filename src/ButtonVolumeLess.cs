using UnityEngine;

[System.Serializable]
public class ButtonVolumeLess : MonoBehaviour	{
	
	// Update is called once per frame
	public void Update () {
		
		// Código dos Botões do Volume
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// The check is made before decrementing, so the lowest value reached is 0.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.volume > 0)
			{
				Controller.volume--;
				AudioListener.volume = Controller.volume / 5f;
			}
		}
	}
}
