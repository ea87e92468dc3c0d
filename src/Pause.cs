/*
 * A pause button drawn as a GUI texture. Releasing the mouse over it while not paused mutes audio,
 * freezes time with timeScale 0 and spawns a background. While Controller.isPaused is set, OnGUI
 * draws two buttons: Menu restores volume and time, spawns ShowAds and loads MenuMain, and
 * Continue restores them, clears the flag and removes the background.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	
	public GUISkin mainSkin;
	public Texture buttonMenuTexture;
	public Texture buttonContinueTexture;
	
	public float positionXMenu			= 200;
	public float positionYMenu			= 200;
	public float sizeXMenu				= 400;
	public float sizeYMenu				= 200;
	
	public float positionXContinue		= 200;
	public float positionYContinue		= 200;
	public float sizeXContinue			= 400;
	public float sizeYContinue			= 200;

	public GameObject backGroundPause;
	
	
	public GameObject ShowAds;		
	
	void Update () 
{
		
		// The isPaused check stops a second click from spawning another background.
		if(Input.GetMouseButtonUp(0) &&	this.guiTexture.HitTest(Input.mousePosition) && Controller.isPaused == false){
			Controller.volume 		= 0;
			AudioListener.volume 	= 0;
			Time.timeScale 			= 0;
			Controller.isPaused	= true;
			Instantiate(backGroundPause);
		}
	}
	
	void OnGUI ()
	{
		GUI.skin = mainSkin;

		if(Controller.isPaused == true){
			
			if ( GUI.Button (new Rect (positionXMenu,positionYMenu,sizeXMenu,sizeYMenu), buttonMenuTexture ) )
			{
					AudioListener.volume 			= 1;
					Controller.volume 				= 5;
					Time.timeScale 					= 1;
					Instantiate(ShowAds);
					Application.LoadLevel("MenuMain");
			}
			if ( GUI.Button (new Rect (positionXContinue,positionYContinue,sizeXContinue,sizeYContinue), buttonContinueTexture ) )
			{
					AudioListener.volume 			= 1;
					Controller.volume 				= 5;
					Time.timeScale 					= 1;
					Controller.isPaused	= false;
					// Instantiate names copies with a "(Clone)" suffix, so this finds the
					// background spawned in Update only if its prefab is named BackGroundPause.
					Destroy(GameObject.Find("BackGroundPause(Clone)"));
			}
		}
	}
}
