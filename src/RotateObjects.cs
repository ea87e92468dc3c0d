/*
 * Spins the object about its y axis at 160 degrees per second.
 */
using UnityEngine;

public class RotateObjects : MonoBehaviour
{
	void Update ()
	{
		Vector3 angles = transform.eulerAngles;
		angles.y += 160 * Time.deltaTime;
		transform.eulerAngles = angles;
	}
}
