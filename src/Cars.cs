/*
 * Drives a spawned traffic car forward and randomly changes its lane. Start nudges x and launches
 * Lane, which may set turnLeft or turnRight for 1.3 s for Update to apply, then waits 6 s and
 * calls Start again, repeating for the car's life. A trigger hit on the player runs the crash
 * response unless Controller.playerCrashed is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cars : MonoBehaviour
{
    int speed=5;
	public AudioClip crashSound;	
	public bool turnLeft = false;
	public bool turnRight = false;
	public int xRange = 5;
	public int xRange2 = 5;
	public GameObject player;
	
	public void Start()
    {
        player = GameObject.Find("Player");
		// Random.Range with ints excludes the upper bound, so the roll is 1 to 9: 1–5 shifts x
		// right by 0.1, 6–9 shifts it left.
		xRange2 = Random.Range(1,10);
		if (xRange2 <= 5){
		   Vector3 position = transform.position; position.x = transform.position.x+0.1f; transform.position = position;
		}
		else
		{
			Vector3 position = transform.position; position.x = transform.position.x-0.1f; transform.position = position;
		
		}
		StartCoroutine(Lane());
	}

    public void Update()
    {
		// Translate moves along the car's local z at 5 units per second, so after a LaneSetA
		// trigger turns it to 180 degrees it travels the other way.
		transform.Translate(0,0,speed * Time.deltaTime);
		// The car is destroyed once it is no longer more than 5 units ahead of the player on world
		// z.
		if (!(transform.position.z>(player.transform.position.z-5)))
		{
			Destroy(gameObject);	
		}		
        // Drift is 0.6 units per second, about 0.78 units over Lane's 1.3 s wait.
        if (turnLeft)
		{
		  Vector3 position = transform.position; position.x = transform.position.x-0.6f*Time.deltaTime; transform.position = position;
		}
		if(turnRight)
		{
		   Vector3 position = transform.position; position.x = transform.position.x+0.6f*Time.deltaTime; transform.position = position;
		}
	} 
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player"){
			if (!Controller.playerCrashed)
			{
			  Destroy(GameObject.Find("PlayerShadow"));			
       		  GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
			  audio.PlayOneShot(crashSound);
			}
		}
		if (other.tag == "LaneSetA")
		{
			Vector3 angles = transform.eulerAngles; angles.y = 180; transform.eulerAngles = angles;	   
		}
	}
	public IEnumerator Lane()
    {
	  if (Controller.city == 1)
	  {
		 xRange = Random.Range(1,10);
		 // A lane change needs a first roll of 1–5 (5 in 9); the second roll then picks left for
		 // 1–5 or right for 6–9, each only while x is inside that city's limit, wider for cities 1
		 // and 4 than for 2 and 3.
		 if (xRange <= 5){
		   xRange = Random.Range(1,10);
		   if (xRange <= 5){
			if (transform.position.x >=-1.092284f)
			{
	           turnLeft = true;
		       yield return new WaitForSeconds(1.3f);
		       turnLeft = false; 
			}
		   }
		 if (xRange >= 6){
			if (transform.position.x <=1.11932f)
			{
               turnRight = true;
		       yield return new WaitForSeconds(1.3f);
		       turnRight = false;
			}
		 }
		}
	}
		
		
    if (Controller.city == 2)
	{
	   xRange = Random.Range(1,10);	
		 if (xRange <= 5){
		   xRange = Random.Range(1,10);
		   if (xRange <= 5){
			if (transform.position.x >=-0.4420261f)
			{
			  turnLeft = true;
		      yield return new WaitForSeconds(1.3f);
		      turnLeft = false;
			}
		   }
		 if (xRange >= 6){
			if (transform.position.x <= 0.4366069f)
			{
               turnRight = true;
		       yield return new WaitForSeconds(1.3f);
		       turnRight = false; 
			}
		 }
		}
	}
	
    if (Controller.city == 3)
	{
       xRange = Random.Range(1,10);	
		 if (xRange <= 5){
		   xRange = Random.Range(1,10);
		   if (xRange <= 5){
			 if (transform.position.x >=-0.4420261f)
			{
			   turnLeft = true;
		       yield return new WaitForSeconds(1.3f);
		       turnLeft = false;
			}
		   }
		 if (xRange >= 6){
			if (transform.position.x <= 0.4366069f)
			{
               turnRight = true;
		       yield return new WaitForSeconds(1.3f);
		       turnRight = false; 
			}
		 }
		}
	}
	
	if (Controller.city == 4)
	{
	  xRange = Random.Range(1,10);	
		 if (xRange <= 5){
		   xRange = Random.Range(1,10);
		   if (xRange <= 5){
			if (transform.position.x >=-1.092284f)
			{
			  turnLeft = true;
		      yield return new WaitForSeconds(1.3f);
		      turnLeft = false;
			}
		   }
		 if (xRange >= 6){
			if (transform.position.x <=1.11932f)
			{
               turnRight = true;
		       yield return new WaitForSeconds(1.3f);
		       turnRight = false;
			}
		 }
		}
	}	
	
	  // After 6 s, Start reruns, nudges x by 0.1 again and starts the next Lane.
	  yield return new WaitForSeconds(6);
	  Start();
	  
	}
}
