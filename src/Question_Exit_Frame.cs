using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Question_Exit_Frame : MonoBehaviour
{
	private string url;
	public Question_Exit_Frame ()
	{
			url = "http://www.racinggames.example/Question_02_Frame.png";
	}
	public IEnumerator Start ()
	{
		// The flag is cleared only after the image is written, so later instances skip the
		// download; a failed download leaves it set, so the next prompt tries again.
		if (Controller.canLoadFrame) {
			WWW www = new WWW (url);
			yield return www;
			if (www.error != null)
				yield break;
			www.LoadImageIntoTexture ((Texture2D)guiTexture.texture);
			Controller.canLoadFrame = false;
		}
	}
}
