/*
 * When the Player-tagged collider enters this trigger, spawns one of two city prefabs 80 units
 * ahead on z of the shared Controller.levelPositionZ, then destroys the trigger. Start writes the
 * parent's z into that shared field, so the spawn uses whichever value was written last.
 */
using UnityEngine;

public class CityCreator : MonoBehaviour
{
	public GameObject city;
	public GameObject city2;
	public GameObject player;
	
	
	
	void Start ()
	{
		player					= GameObject.Find("Player");
		
		Controller.levelPositionZ = transform.parent.position.z;
	}
	
	void OnTriggerEnter (Collider other)
	{
		
		if (other.tag == "Player"){
			// Integer Random.Range excludes its maximum, so 0 to 5 (six of ten outcomes) spawn
			// city and 6 to 9 spawn city2.
			if(Random.Range(0, 10)<=5){
				GameObject myNewCity	= (GameObject)Instantiate(city);
				Vector3 position = myNewCity.transform.position;
				position.z = Controller.levelPositionZ + 80;
				myNewCity.transform.position = position;
			
				// Removing the trigger keeps a later entry from spawning a second city.
				Destroy(gameObject);
			}else{
				GameObject myNewCity2	= (GameObject)Instantiate(city2);
				Vector3 position2 = myNewCity2.transform.position;
				position2.z = Controller.levelPositionZ + 80;
				myNewCity2.transform.position = position2;
			
				Destroy(gameObject);
			}
		}
	}
}
