/*
 * Follows the player for one second, holding the player's z and an x 0.1 greater, then destroys
 * its own object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class OverTake : MonoBehaviour
{
	public GameObject player;
	public IEnumerator Start ()
	{
		// This is assigned before the first wait, so player is set by the first Update.
		player = GameObject.Find ("Player");
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}
	public void Update ()
	{
		float targetX = player.transform.position.x + 0.1f;
		Vector3 position = transform.position;
		position.x = targetX;
		transform.position = position;
		float targetZ = player.transform.position.z;
		position = transform.position;
		position.z = targetZ;
		transform.position = position;
	}
}
