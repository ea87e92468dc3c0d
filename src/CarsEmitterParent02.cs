/*
 * When the object starts, moves its x to one of three configured positions chosen at random.
 * Restart does not call Start again, so the choice is made once for each Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsEmitterParent02 : MonoBehaviour
{
	public float position01;
	public float position02;
	public float position03;
	public GameObject player;

	public CarsEmitterParent02 ()
	{
		position01 = 0.1f;
		position02 = 0.1f;
		position03 = 0.1f;
	}

	public void Start ()
	{
		player = GameObject.Find ("Player");
		StartCoroutine (Restart ());
	}
	
	public IEnumerator Restart ()
	{
		// The upper bound is excluded, so this yields 1, 2 or 3.
		int xRange = Random.Range (1, 4);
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
		// After this wait the coroutine ends and nothing follows.
		yield return new WaitForSeconds (0.1f);
	}
}
