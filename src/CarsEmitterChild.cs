using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsEmitterChild : MonoBehaviour
{
    public GameObject[] vehicles;
	public int objectQTY = 1;
	public IEnumerator Start ()
    {
		bool trap      = true;
		// Spawns at most once, 0.1 s after start, and never repeats.
		yield return new WaitForSeconds(0.1f);
		if (!Controller.playerCrashed && Controller.fuel==trap && Controller.canPlay==trap)
		{
		   GameObject clone;
		   // objectQTY must be 1 to vehicles.Length. The max is excluded, so a value of 1 always
		   // picks the first prefab.
		   clone = (GameObject)Instantiate(vehicles[Random.Range(0,objectQTY)]);
		   float  tmp = transform.position.x;  var  mischiefManaged = clone.transform.position; mischiefManaged.x = (tmp); clone.transform.position = mischiefManaged;
		   float  tmp2 = transform.position.z;  var  mischiefManaged2 = clone.transform.position; mischiefManaged2.z = (tmp2); clone.transform.position = mischiefManaged2;
		}
	}
}
