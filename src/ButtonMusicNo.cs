using UnityEngine;

[System.Serializable]
public class ButtonMusicNo : MonoBehaviour	{

	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Sons - Mutar e Desmutar
		
		if(Controller.music == 0){	
			GetComponent<GUITexture>().enabled = false;
		}else if(Controller.music == 1){	
			GetComponent<GUITexture>().enabled = true;
		}
	}
}
