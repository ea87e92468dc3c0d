/*
 * Spawns one vehicle 0.1 s after start at this object's x and z if Controller's crash, fuel and
 * play flags allow; it does not repeat.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsEmitterChild : MonoBehaviour
{
    public GameObject[] vehicles;
	public int objectQTY = 1;
	public IEnumerator Start ()
    {
		yield return new WaitForSeconds(0.1f);
		if (!Controller.playerCrashed && Controller.fuel && Controller.canPlay)
		{
		   GameObject clone;
		   // With the default objectQTY of 1 this is always index 0.
		   clone = (GameObject)Instantiate(vehicles[Random.Range(0,objectQTY)]);
		   Vector3 position = clone.transform.position; position.x = transform.position.x; clone.transform.position = position;
		   position = clone.transform.position; position.z = transform.position.z; clone.transform.position = position;
		}
	}
}
