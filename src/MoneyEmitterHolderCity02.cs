/*
 * Keeps this holder 30 units ahead of the object named Player on z. Every half second it moves x
 * to one of three fixed lanes chosen at random, by looping between Start and Restart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MoneyEmitterHolderCity02 : MonoBehaviour
{
	public GameObject player;
	public void Start ()
	{
		// Restart runs up to its first wait before player is assigned, and it never reads player.
		StartCoroutine (Restart ());
		player = GameObject.Find ("Player");
	}
	public void Update ()
	{
		float targetZ = player.transform.position.z + 30;
		Vector3 position = transform.position;
		position.z = targetZ;
		transform.position = position;
	}
	public IEnumerator Restart ()
	{
		// Integer Range(1, 4) gives 1, 2 or 3, matching the three lanes below.
		int xRange = UnityEngine.Random.Range (1, 4);
		if (xRange == 1) {
			Vector3 position = transform.position;
			position.x = -0.4f;
			transform.position = position;
		}
		if (xRange == 2) {
			Vector3 position = transform.position;
			position.x = 0.26f;
			transform.position = position;
		}
		if (xRange == 3) {
			Vector3 position = transform.position;
			position.x = 0.93f;
			transform.position = position;
		}
		yield return new WaitForSeconds (0.5f);
		Start ();
	}
}
