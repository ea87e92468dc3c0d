using UnityEngine;

[System.Serializable]
public class City04ButtonBuy : MonoBehaviour	{
	
	public  GameObject notEnoughMoney;		

	// Update is called once per frame
	public void Update () {

		// Toda Vez que a Cidade 04 já estiver comprada, a posição do botão muda para um X em comum
		if(Controller.city04 == 1){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Cidade 04 ainda não tiver sido comprada, a posição do botão muda para um X em comum
		if(Controller.city04 == 0){
			// While city 4 is unowned, its button sits at x = 0.8.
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
				// Se a Cidade04 deixar de valer 0 ela já foi comprada, e assim ela já pode ser escolhida
				if(Controller.totalMoney >= Controller.city04Price){
					GetComponent<AudioSource>().Play();
					Controller.totalMoney = Controller.totalMoney - Controller.city04Price;
					Controller.city04 = 1;
					// Ownership and balance are saved together.
					PlayerPrefs.SetInt("City04", Controller.city04);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				}
				// The popup is shown only if the city is still unowned after the purchase attempt.
				if(Controller.totalMoney <= Controller.city04Price && Controller.city04 == 0 && GameObject.Find("NotEnoughMoney") == null){
					Instantiate(notEnoughMoney);
				}
			}
		}
	}
}
