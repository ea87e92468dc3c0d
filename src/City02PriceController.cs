using UnityEngine;

[System.Serializable]
public class City02PriceController : MonoBehaviour	{

	// Update is called once per frame
	public void Update () {
		
		// Mostra o Preço na Tela
		GetComponent<GUIText>().text = "$ " + Controller.city02Price.ToString();
		
		// Se a Cidade02 já tiver sido comprada o Texto do Preço Some
		if(Controller.city02 == 1){
			GetComponent<GUIText>().enabled = false;
		}
	}
}
