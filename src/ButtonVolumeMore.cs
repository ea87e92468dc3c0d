using UnityEngine;

[System.Serializable]
public class ButtonVolumeMore : MonoBehaviour	{
	
	// Update is called once per frame
	public void Update () {
		
		// Código dos Botões do Volume
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			// The check is made before incrementing, so the highest value reached is 5.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Controller.volume < 5)
			{
				Controller.volume++;
				AudioListener.volume = Controller.volume / 5f;
			}
		}
	}
}
