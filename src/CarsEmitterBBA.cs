/*
 * Repeatedly spawns a random vehicle at this emitter's x and z: each Start waits Interval, and
 * Emitter spawns when Controller's flags allow, then starts the wait again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsEmitterBBA : MonoBehaviour
{
    public GameObject[] vehicles;
	public float Interval = 3;
	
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
           // Indices 0–7 are drawn, so vehicles needs eight entries; Interval is read at each new
           // wait, so input changes apply from the next cycle.
           clona = (GameObject)Instantiate(vehicles[Random.Range(0,8)]);
		   Vector3 position = clona.transform.position; position.x = transform.position.x; clona.transform.position = position;
		   position = clona.transform.position; position.z = transform.position.z; clona.transform.position = position;
		}
		StartCoroutine(Start());
	}
	public void Update()
    {
		if (Input.GetMouseButtonDown(0)){
		 Interval = Random.Range(0.4f,0.8f);
		}
		if (Input.GetMouseButtonUp(0)){
		 Interval = Random.Range(0.7f,1.2f);
 		}
	}		
}
