/*
 * Spawns a random vehicle at this emitter's x and z on a repeating timer while Controller's crash,
 * fuel and play flags allow it. Start waits Interval, Emitter spawns and restarts Start, and
 * Update retunes Interval from Controller.speed and the mouse.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsEmitterAAAA : MonoBehaviour
{
    public GameObject[] vehicles;
	public float Interval = 1;
	public float Interval01 = 1;
	public float Interval02 = 1;
	public float Interval03 = 1;
	public float Interval04 = 1;
	
	public IEnumerator Start ()
    {
		yield return new WaitForSeconds(Interval);
	    Emitter();
	}	
	public void Emitter ()
    {
		if (!Controller.playerCrashed && Controller.fuel && Controller.canPlay)
		{
		   GameObject clona;
           // Random.Range(0,8) yields 0–7, so vehicles needs at least eight entries.
           clona = (GameObject)Instantiate(vehicles[Random.Range(0,8)]);
		   Vector3 position = clona.transform.position; position.x = transform.position.x; clona.transform.position = position;
		   position = clona.transform.position; position.z = transform.position.z; clona.transform.position = position;
		}
		StartCoroutine(Start());
	}
	public void Update()
    {
		// Speeds of exactly 20, 30 or 40, or at most 0, match no band and keep the last values.
		if (Controller.speed>0 && Controller.speed<20)
		{
			Interval01 = 1f;
			Interval02 = 2f;			
		}
		else if (Controller.speed>20 && Controller.speed<30)
		{
			Interval01 = 0.9f;
			Interval02 = 1.8f;			
		}
		else if (Controller.speed>30 && Controller.speed<40)
		{
			Interval01 = 0.8f;
			Interval02 = 1.6f;			
		}
		else if (Controller.speed>40)
		{
			Interval01 = 0.7f;
			Interval02 = 1.4f;			
		}
		
		
		if (Input.GetMouseButtonDown(0)){

		 // At speed 25, pressing gives 0.3–0.6 s and releasing 0.9–1.8 s.
		 Interval = Random.Range(Interval01/3,Interval02/3);		
		}
		if (Input.GetMouseButtonUp(0)){
		 Interval = Random.Range(Interval01,Interval02);
 		}
	}		
}
