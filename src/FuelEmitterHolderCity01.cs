/*
 * Keeps this object a set distance ahead of the player along z every frame, and every half second
 * moves its x to one of four configured positions chosen at random.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FuelEmitterHolderCity01 : MonoBehaviour
{
	public float position01;
	public float position02;
	public float position03;
	public float position04;
	public GameObject player;
	public float distanceFromPlayer;
	
	public FuelEmitterHolderCity01 ()
	{
		position01 = 0.1f;
		position02 = 0.1f;
		position03 = 0.1f;
		position04 = 0.1f;
		distanceFromPlayer = 60f;
	}

	public void Start ()
	{
		player = GameObject.Find ("Player");
		StartCoroutine (Restart ());
	}
	
	public void Update ()
	{
		Vector3 position = transform.position;
		position.z = player.transform.position.z + distanceFromPlayer;
		transform.position = position;
	}

	public IEnumerator Restart ()
	{
		// The upper bound of 5 is excluded, so 1 to 4 each select one of the four positions.
		int xRange = Random.Range (1, 5);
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
		// Start finds the player again and launches a new Restart, so the random move repeats
		// every 0.5 seconds for as long as the object is active.
		Start ();
	}
}
