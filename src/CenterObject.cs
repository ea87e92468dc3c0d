/*
 * At start, moves the object's x to centerPosition, keeping its y and z.
 */
using UnityEngine;

public class CenterObject : MonoBehaviour
{
	public float centerPosition		= 1.0f;
	void Start ()
	{
		Vector3 position = transform.position;
		position.x = centerPosition;
		transform.position = position;
	}
}
