using UnityEngine;

[System.Serializable]
public class ButtonBuy : MonoBehaviour	{
	
	public  GameObject notEnoughMoney;		

	// Update is called once per frame
	public void Update () {

		// Toda Vez que a Moto for 01 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 1 && Controller.moto01 == 1){
			// Owned motorcycle: the buy button sits at x = 2, which with viewport-style GUI
			// coordinates places it off screen.
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 01 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 1 && Controller.moto01 == 0){
			// Motorcycle not yet owned: x = 0.86 brings the buy button back on screen.
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 02 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 2 && Controller.moto02 == 1){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 02 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 2 && Controller.moto02 == 0){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 03 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 3 && Controller.moto03 == 1){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 03 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 3 && Controller.moto03 == 0){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 04 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 4 && Controller.moto04 == 1){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 04 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 4 && Controller.moto04 == 0){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 05 e ela já estiver comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 5 && Controller.moto05 == 1){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Moto for 05 e ela ainda não tiver sido comprada, a posição da moto muda para um X em comum
		if(Controller.moto == 5 && Controller.moto05 == 0){
			float x = 0.86f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Código do Botão Comprar
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				// Se a Moto02 deixar de valer 0 ela já foi comprada, e assim ela já pode ser escolhida na Cidade esperada
				if(Controller.moto == 2 && Controller.totalMoney >= Controller.moto02Price){
					// Ownership is not checked, so a motorcycle already owned is charged again.
					// With 500 money and a price of 200, each tap takes 200 more.
					Controller.totalMoney = Controller.totalMoney - Controller.moto02Price;
					Controller.moto02 = 1;
					// Ownership and balance are saved together so a restart never shows the
					// purchase without the charge.
					PlayerPrefs.SetInt("Moto02", Controller.moto02);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
					GetComponent<AudioSource>().Play();
				}
				// This runs after the purchase branch and reads the reduced balance. The check
				// against 0 keeps a fresh buy from also showing the popup.
				if(Controller.moto == 2 && Controller.totalMoney <= Controller.moto02Price && Controller.moto02 == 0 && GameObject.Find("NotEnoughMoney") == null){
					// The lookup by name avoids stacking popups, as long as the prefab's instance
					// keeps the name "NotEnoughMoney".
					Instantiate(notEnoughMoney);
				}
				
				if(Controller.moto == 3 && Controller.totalMoney >= Controller.moto03Price){
					Controller.totalMoney = Controller.totalMoney - Controller.moto03Price;
					Controller.moto03 = 1;
					PlayerPrefs.SetInt("Moto03", Controller.moto03);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
					GetComponent<AudioSource>().Play();
				}
				if(Controller.moto == 3 && Controller.totalMoney <= Controller.moto03Price && Controller.moto03 == 0 && GameObject.Find("NotEnoughMoney") == null){
					Instantiate(notEnoughMoney);
				}
				
				if(Controller.moto == 4 && Controller.totalMoney >= Controller.moto04Price){
					Controller.totalMoney = Controller.totalMoney - Controller.moto04Price;
					Controller.moto04 = 1;
					PlayerPrefs.SetInt("Moto04", Controller.moto04);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
					GetComponent<AudioSource>().Play();
				}
				if(Controller.moto == 4 && Controller.totalMoney <= Controller.moto04Price && Controller.moto04 == 0 && GameObject.Find("NotEnoughMoney") == null){
					Instantiate(notEnoughMoney);
				}
				
				if(Controller.moto == 5 && Controller.totalMoney >= Controller.moto05Price){
					Controller.totalMoney = Controller.totalMoney - Controller.moto05Price;
					Controller.moto05 = 1;
					PlayerPrefs.SetInt("Moto05", Controller.moto05);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
					GetComponent<AudioSource>().Play();
				}
				if(Controller.moto == 5 && Controller.totalMoney <= Controller.moto05Price && Controller.moto05 == 0 && GameObject.Find("NotEnoughMoney") == null){
					Instantiate(notEnoughMoney);
				}
			}
		}
	}
}
