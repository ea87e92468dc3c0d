/*
 * Spawns a random prefab from @object at this emitter's x and z after each wait, then reschedules
 * itself by starting Start again. The loop ends once the player crashes or fuel is cleared. The
 * wait is redrawn every frame from a configurable range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ObjectsEmitter : MonoBehaviour
{
	public GameObject[] @object;
	public int objectQTY;
	public float Interval;
	public float Interval01;
	public float Interval02;
	public ObjectsEmitter ()
	{
			objectQTY = 1;
			Interval = 1f;
			Interval01 = 1f;
			Interval02 = 1f;
	}
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (Interval);
		Emitter ();
	}
	public void Emitter ()
	{
		if (!Controller.playerCrashed && Controller.fuel) {
			// Integer Range excludes objectQTY, so only the first objectQTY entries are used; with
			// the default 1 it always picks index 0.
			GameObject clone = (GameObject)Instantiate (@object [UnityEngine.Random.Range (0, objectQTY)]);
			Vector3 position = clone.transform.position;
			position.x = transform.position.x;
			clone.transform.position = position;
			position = clone.transform.position;
			position.z = transform.position.z;
			clone.transform.position = position;
			StartCoroutine (Start ());
		}
	}
	public void Update ()
	{
		// The wait uses whatever value Interval held when Start created the WaitForSeconds.
		Interval = UnityEngine.Random.Range (Interval01, Interval02);
	}
}
