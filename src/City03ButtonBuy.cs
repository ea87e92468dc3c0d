using UnityEngine;

[System.Serializable]
public class City03ButtonBuy : MonoBehaviour	{
	
	public  GameObject notEnoughMoney;		

	// Update is called once per frame
	public void Update () {

		// Toda Vez que a Cidade 03 já estiver comprada, a posição do botão muda para um X em comum
		if(Controller.city03 == 1){
			float x = 2;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Toda Vez que a Cidade 03 ainda não tiver sido comprada, a posição do botão muda para um X em comum
		if(Controller.city03 == 0){
			// The city 3 button uses x = 0.38 while unowned, unlike cities 2 and 4, which use 0.8.
			float x = 0.38f;
			Vector3 sPosition = transform.position;
			sPosition.x = x;
			transform.position = sPosition;
		}
		
		// Código do Botão Comprar
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				// Se a Cidade03 deixar de valer 0 ela já foi comprada, e assim ela já pode ser escolhida
				if(Controller.totalMoney >= Controller.city03Price){
					GetComponent<AudioSource>().Play();
					Controller.totalMoney = Controller.totalMoney - Controller.city03Price;
					Controller.city03 = 1;
					// Ownership and balance are saved together.
					PlayerPrefs.SetInt("City03", Controller.city03);
					PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				}
				// The popup is shown only if the city is still unowned after the purchase attempt.
				if(Controller.totalMoney <= Controller.city03Price && Controller.city03 == 0 && GameObject.Find("NotEnoughMoney") == null){
					Instantiate(notEnoughMoney);
				}
			}
		}
	}
}
