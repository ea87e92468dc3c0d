/*
 * Keeps this holder distanceFromPlayer ahead of the object named Player on z every frame. Every
 * half second it also moves x to one of four configured lanes chosen at random. Start and Restart
 * call each other to repeat the lane change indefinitely.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ObjectsEmitterHolder : MonoBehaviour
{
	public float position01;
	public float position02;
	public float position03;
	public float position04;
	public GameObject player;
	public float distanceFromPlayer;
	public ObjectsEmitterHolder ()
	{
			// All four lanes default to 0.1, so x stays at 0.1 until different values are set.
			position01 = 0.1f;
			position02 = 0.1f;
			position03 = 0.1f;
			position04 = 0.1f;
			distanceFromPlayer = 1f;
	}
	public void Start ()
	{
		player = GameObject.Find ("Player");
		StartCoroutine (Restart ());
	}
	public void Update ()
	{
		// With the default 1, a player at z 50 places this holder at z 51.
		float targetZ = player.transform.position.z + distanceFromPlayer;
		Vector3 position = transform.position;
		position.z = targetZ;
		transform.position = position;
	}
	public IEnumerator Restart ()
	{
		// Integer Range(1, 5) gives 1 to 4, one per position field.
		int xRange = UnityEngine.Random.Range (1, 5);
		if (xRange == 1) {
			Vector3 position = transform.position;
			position.x = position01;
			transform.position = position;
		}
		if (xRange == 2) {
			Vector3 position = transform.position;
			position.x = position02;
			transform.position = position;
		}
		if (xRange == 3) {
			Vector3 position = transform.position;
			position.x = position03;
			transform.position = position;
		}
		if (xRange == 4) {
			Vector3 position = transform.position;
			position.x = position04;
			transform.position = position;
		}
		yield return new WaitForSeconds (0.5f);
		// Finds the player again and starts a new Restart, which keeps the half-second cycle
		// going.
		Start ();
	}
}
