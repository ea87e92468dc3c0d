/*
 * Moves the player forward on z each frame at a speed rising by 0.2 per second, adding a turbo
 * step while the button is held and fuel remains. Steering shifts x and leans on z from the
 * accelerometer, or from mouse X when mouse is set, and city 1 clamps x to a lane. Without fuel,
 * speed and engine pitch decay and PlayerObject gets NoFuel once. A crash stops the engine sound.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public float speed			= 20;
	public float zRot			= 0;
	public float zRot2			= 0;
	public bool turbo;
	public float turboSpeed		= 20;
	public bool gameEnd;
	public AudioClip superMoto;
	public AudioClip customMoto;
	public AudioClip crossMoto;
	
	public bool mouse;
	
	void Start ()
	{
		// Only moto 1 swaps the clip; any other value keeps the AudioSource's assigned clip.
		if(Controller.moto==1){
			audio.clip = superMoto;
		}
		
		audio.Play();
		gameEnd = false;
	}
	
	
	
	void Update ()
	{	
		// The turbo bonus is added per frame, not scaled by deltaTime, so its effect per second
		// depends on frame rate; speed 45 gives 0.5 units each frame.
		turboSpeed		= speed/90;
		
		if(!Controller.playerCrashed && turbo == true){Vector3 position = transform.position; position.z += (speed * Time.deltaTime+turboSpeed); transform.position = position;}
		else if (!Controller.playerCrashed && turbo == false){Vector3 position = transform.position; position.z += speed * Time.deltaTime; transform.position = position;} 
			
		// This is not gated by crash or fuel; with no fuel the 2-per-second drop below gives a net
		// loss of 1.8 per second.
		speed += 0.2f*Time.deltaTime;
		Controller.speed = speed;
		
		
		if(!Controller.playerCrashed && Controller.canPlay == true && Controller.city == 1){
			// Clamping applies only in city 1: past the right bound x snaps to 2.1, past the left
			// to -3.2.
			if(transform.position.x >= 2.2f){Vector3 position = transform.position; position.x = 2.1f;	transform.position = position;}
			if(transform.position.x <= -3.18f){Vector3 position = transform.position; position.x = -3.2f; transform.position = position;}
		}
		
		
		// The else binds to the inner if(!mouse), so the mouse branch also runs only when not
		// crashed and canPlay is set.
		if(!Controller.playerCrashed && Controller.canPlay == true) if(!mouse){
			Vector3 position 		= transform.position;
			// Acceleration y of -0.5 at 60 fps moves x by 0.125 units that frame.
			position.x += -Input.acceleration.y * Time.deltaTime * 15;
			transform.position 		= position;	
	
			var targetRot 			= Input.acceleration.y*90;
			// Lerp eases the lean toward the target angle instead of jumping to it.
			zRot					= Mathf.Lerp (zRot, targetRot, Time.deltaTime * 5);
   			transform.rotation 		= Quaternion.Euler (new Vector3 (0, 0, zRot));
		}else{
			Vector3 position 		= transform.position;
			position.x += Input.GetAxis ("Mouse X") * Time.deltaTime*10;
			transform.position 		= position;	
	
			var targetRot2 			= Input.GetAxis ("Mouse X")*160;
			zRot2					= Mathf.Lerp (zRot2, targetRot2, Time.deltaTime * 5);
   			// The mouse lean applies half the smoothed angle with the sign flipped, as a local
   			// rotation.
   			transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, -zRot2/2));
		}
		
		if(!Controller.fuel){
			// Pitch keeps dropping until it goes below zero.
			if(GetComponent<AudioSource>().pitch >= 0) GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch - 0.2f*Time.deltaTime;
			if(speed >= 0) speed -= 2*Time.deltaTime;
			// gameEnd keeps NoFuel from being sent more than once; Start clears it.
			if(gameEnd == false){
				gameEnd = true;
				GameObject.Find("PlayerObject").SendMessage("NoFuel",SendMessageOptions.DontRequireReceiver);	
			}
		}
			
		// Turbo needs the button held, fuel and canPlay, and is recomputed every frame.
		if(Input.GetMouseButton(0)  && Controller.fuel == true  && Controller.canPlay == true) turbo = true;
		else turbo = false;
		
		// Pitch climbs toward about 1.6 during turbo and settles back toward 1 without it.
		if(turbo == true && GetComponent<AudioSource>().pitch <= 1.6f) GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch + 0.3f*Time.deltaTime;
		if(turbo == false && GetComponent<AudioSource>().pitch >= 1) GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch -0.3f*Time.deltaTime;
		
		if(Controller.playerCrashed == true){ audio.Stop();}
	}
}
