using UnityEngine;

[System.Serializable]
public class ButtonPlayMenuSelect : MonoBehaviour	{

	// Update is called once per frame
	public void Update () {
		
		// Toda Vez que a Moto for 01 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 1 && Controller.moto01 == 0){
			// Here the layout is the mirror of ButtonBuy. The select button is parked at x = 2
			// while the motorcycle is unowned.
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 01 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 1 && Controller.moto01 == 1){
			// Once the motorcycle is owned, x = 0.86 puts the select button where the buy button
			// was.
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 02 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 2 && Controller.moto02 == 0){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 02 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 2 && Controller.moto02 == 1){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 03 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 3 && Controller.moto03 == 0){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 03 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 3 && Controller.moto03 == 1){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 04 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 4 && Controller.moto04 == 0){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 04 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 4 && Controller.moto04 == 1){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 05 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 5 && Controller.moto05 == 0){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 05 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 5 && Controller.moto05 == 1){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Código do Botão Escolher
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				// The level loads at once, so the sound may be cut short.
				GetComponent<AudioSource>().Play();
				// This needs a scene named "MenuLocation" in the build settings.
				Application.LoadLevel("MenuLocation");
			}
		}
	}
}
