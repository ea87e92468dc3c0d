/*
 * Spawns a random money prefab at this emitter's x and z after each wait, then schedules the next
 * one by starting Start again. The loop ends once the player crashes or fuel is cleared. Pressing
 * the mouse button shortens the wait.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MoneyEmitter : MonoBehaviour
{
	public GameObject[] money;
	public float Interval;
	public MoneyEmitter ()
	{
			Interval = 1f;
	}
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (Interval);
		Emitter ();
	}
	public void Emitter ()
	{
		if (!Controller.playerCrashed && Controller.fuel) {
			// Integer Range excludes 4, so the index is 0 to 3 and money needs at least four
			// entries.
			GameObject clone = (GameObject)Instantiate (money [UnityEngine.Random.Range (0, 4)]);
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
		if (Input.GetMouseButtonDown (0))
			Interval = UnityEngine.Random.Range (1, 2);
		if (Input.GetMouseButtonUp (0))
			Interval = UnityEngine.Random.Range (2, 4);
	}
}
