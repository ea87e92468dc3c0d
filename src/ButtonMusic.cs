/*
 * On a one-finger tap that ends over this GUI texture, flips Controller.music between 0 and 1,
 * stops or plays the AudioSource on the object named Controller to match, and saves the new value
 * to PlayerPrefs as Music.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMusic : MonoBehaviour	{

	public  AudioClip music;
	
	// Update is called once per frame
	public void Update () {
		
		// Código do Botão Sons - Mutar e Desmutar
		if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				// A value of 0 means the music is playing and 1 means it is stopped; any other
				// value matches neither branch and is left unchanged.
				if(Controller.music == 0){	
					Controller.music = 1;
					GameObject.Find("Controller").GetComponent<AudioSource>().Stop();
					PlayerPrefs.SetInt("Music", Controller.music);
				}else if(Controller.music == 1){	
					Controller.music = 0;
					GameObject.Find("Controller").GetComponent<AudioSource>().Play();
					PlayerPrefs.SetInt("Music", Controller.music);
				}
			}
		}
	}
}
