using UnityEngine;

[System.Serializable]
public class City03PriceController : MonoBehaviour	{

	// Update is called once per frame
	public void Update () {
		
		// Mostra o Preço na Tela
		GetComponent<GUIText>().text = "$ " + Controller.city03Price.ToString();
		
		
		// Se a Cidade03 já tiver sido comprada o Texto do Preço Some
		if(Controller.city03 == 1){
			GetComponent<GUIText>().enabled = false;
		}
	}
}
