using UnityEngine;

[System.Serializable]
public class City02ButtonBuy : MonoBehaviour	{
	
	public  GameObject notEnoughMoney;		

	// Update is called once per frame
	public void Update () {

		// Toda Vez que a Cidade 02 já estiver comprada, a posição do botão muda para um X em comum
		if(Controller.city02 == 1){
			// Once city 2 is bought, its buy button is moved to x = 2.
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Cidade 02 ainda não tiver sido comprada, a posição do botão muda para um X em comum
		if(Controller.city02 == 0){
			// While city 2 is unowned, the button sits at x = 0.8.
			float x = 0.8f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Código do Botão Comprar
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				// Se a Cidade02 deixar de valer 0 ela já foi comprada, e assim ela já pode ser escolhida
				if(Controller.totalMoney >= Controller.city02Price){
					GetComponent<AudioSource>().Play();
					Controller.totalMoney = Controller.totalMoney - Controller.city02Price;
					Controller.city02 = 1;
					// Ownership and balance are saved together.
					PlayerPrefs.SetInt("City02", Controller.city02);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				}
				// This reads the balance after any purchase. The check against 0 keeps the popup
				// from showing right after a successful buy.
				if(Controller.totalMoney <= Controller.city02Price && Controller.city02 == 0 && GameObject.Find("NotEnoughMoney") == null){
					Instantiate(notEnoughMoney);
				}
			}
		}
	}
}
