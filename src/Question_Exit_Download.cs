using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class Question_Exit_Download : MonoBehaviour	{
	
	public string url = "http://www.studio.example/CrossPromotion.txt";
	
	// Faz o Download do Arquivo de Texto
	public IEnumerator Start () {
		// The flag is set again here, so the prompt also blocks input when created by something
		// other than ButtonExit.
		Controller.question = true;
		WWW w = new WWW(url);
		yield return w;
		// If the download fails, the text is empty or an error, and IsWebLink then rejects it.
		Controller.crossPromotionTxt = w.text;
	}
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Sim da Pergunta Exit
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))	
			{	
				// If the download has not finished, no link opens and the prompt just closes.
				Controller.question = false;
				if(IsWebLink(Controller.crossPromotionTxt)){
					Application.OpenURL(Controller.crossPromotionTxt.Trim());
				}
				// This destroys the whole prompt, including its sibling buttons.
				Destroy(transform.parent.gameObject);
			}
		}
	}
	
	// Aceita apenas endereços absolutos http ou https
	private static bool IsWebLink(string text) {
		if(string.IsNullOrEmpty(text)){
			return false;
		}
		Uri uri;
		// Surrounding whitespace and newlines from the file are trimmed before parsing.
		if(!Uri.TryCreate(text.Trim(), UriKind.Absolute, out uri)){
			return false;
		}
		// Only http and https links are opened. Other schemes such as file are refused.
		return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
	}
}
