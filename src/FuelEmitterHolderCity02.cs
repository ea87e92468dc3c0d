/*
 * Stays 30 units ahead of the player along z, and every half second moves its x at random to one
 * of three fixed values: -0.4, 0.26 or 0.93.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FuelEmitterHolderCity02 : MonoBehaviour
{
	public GameObject player;
	
	public void Start ()
	{
		// Restart changes only x, so it can start before player is assigned. Update first runs
		// after Start, so by then player is set.
		StartCoroutine (Restart ());
		player = GameObject.Find ("Player");
	}

	public void Update ()
	{
		Vector3 position = transform.position;
		position.z = player.transform.position.z + 30;
		transform.position = position;
	}
	
	public IEnumerator Restart ()
	{
		int xRange = Random.Range (1, 4);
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
		// Calling Start again begins the next cycle.
		Start ();
	}
}
