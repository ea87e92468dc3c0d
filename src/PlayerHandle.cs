/*
 * Turns leftWheel, rightWheel and the PlayerObject in yaw from the same steering input, smoothed
 * with Lerp, taken from the accelerometer or from mouse X when mouse is set. It also reads the
 * first touch as a swipe: the start point is stored on Began and compared on Ended, and a mostly
 * vertical swipe sends Jump or Crouch to this object's components.
 */
using UnityEngine;

public class PlayerHandle : MonoBehaviour
{
	public float zRot				= 0;
	public float zRot2				= 0;
	public GameObject leftWheel;
	public GameObject rightWheel;
	public float targetRot			= 0;
	public float targetRot2			= 0;
	public bool mouse;
	public GameObject player;
	public GameObject playerObject;
	
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;
	
	
	void Start ()
	{
		playerObject = GameObject.Find("PlayerObject");
	}
	
	void Update ()
	{
		// The else binds to if(!mouse), so neither branch runs unless canPlay is set.
		if(Controller.canPlay == true)if(!mouse){
			// Acceleration y of 0.5 targets 40 degrees; both wheels get world yaw -zRot while
			// PlayerObject gets it locally.
			targetRot			= Input.acceleration.y * 80;	
			zRot				= Mathf.Lerp (zRot, targetRot, Time.deltaTime * 5);
   			leftWheel.transform.rotation		= Quaternion.Euler (new Vector3 (0, -zRot, 0));
			rightWheel.transform.rotation		= Quaternion.Euler (new Vector3 (0, -zRot, 0));
			playerObject.transform.localRotation= Quaternion.Euler (new Vector3 (0, -zRot, 0));
		}else{
			// Mouse input targets 160 degrees per unit, and PlayerObject turns two thirds as far
			// as the wheels.
			targetRot2			= Input.GetAxis ("Mouse X") *80 * 2;	
			zRot2				= Mathf.Lerp (zRot2, targetRot2, Time.deltaTime * 5);
   			leftWheel.transform.rotation		= Quaternion.Euler (new Vector3 (0, zRot2, 0));
			rightWheel.transform.rotation		= Quaternion.Euler (new Vector3 (0, zRot2, 0));
			playerObject.transform.localRotation= Quaternion.Euler (new Vector3 (0, zRot2/1.5f, 0));	
		}
		
		// If an Ended arrives without a Began seen, the previous firstPressPos is reused.
		if (Input.touches.Length > 0) {
				Touch touch = Input.GetTouch(0);
				
				if (touch.phase == TouchPhase.Began){ firstPressPos = new Vector2(touch.position.x,touch.position.y);}
    			if (touch.phase == TouchPhase.Ended){ secondPressPos = new Vector2(touch.position.x,touch.position.y);
			  	  // The Vector3 converts to Vector2, dropping its zero z.
			  	  currentSwipe = new Vector3 (secondPressPos.x-firstPressPos.x,secondPressPos.y-firstPressPos.y);
				
 				  // After normalizing, |x| below 0.5 means within 30 degrees of vertical; a drag
 				  // of (30, 100) becomes about (0.29, 0.96) and counts as up. A zero-length tap
 				  // normalizes to zero and sends nothing.
 				  currentSwipe.Normalize();
			 
				  // Swipe up
				  if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f){	SendMessage("Jump",SendMessageOptions.DontRequireReceiver);}
				  // Swipe down
				  if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f){	SendMessage("Crouch",SendMessageOptions.DontRequireReceiver);}
				}
		}
	}
}
