/*
 * When the object starts, moves its x to one of two configured positions chosen at random, once
 * for each Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsEmitterParent03 : MonoBehaviour
{
	public float position01;
	public float position02;
	public GameObject player;
	
	public CarsEmitterParent03 ()
	{
		position01 = 0.1f;
		position02 = 0.1f;
	}
	
	public void Start ()
	{
		player = GameObject.Find ("Player");
		StartCoroutine (Restart ());
	}
	
	public IEnumerator Restart ()
	{
		// Range(1, 3) yields only 1 or 2 because the upper bound is excluded.
		int xRange = Random.Range (1, 3);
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
		yield return new WaitForSeconds (0.1f);
	}
}
