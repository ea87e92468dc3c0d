using UnityEngine;

[System.Serializable]
public class City04PriceController : MonoBehaviour	{

	// Update is called once per frame
	public void Update () {
		
		// Mostra o Preço na Tela
		GetComponent<GUIText>().text = "$ " + Controller.city04Price.ToString();
		
		
		// Se a Cidade04 já tiver sido comprada o Texto do Preço Some
		if(Controller.city04 == 1){
			GetComponent<GUIText>().enabled = false;
		}
	}
}
