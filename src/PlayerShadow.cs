/*
 * Each frame zeroes the object's world Euler angles one axis at a time, re-reading between steps,
 * so it ends with no world rotation whatever its parent does.
 */
using UnityEngine;

public class PlayerShadow : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
		Vector3 angles						= transform.eulerAngles;
		angles.x							= 0;
		transform.eulerAngles				= angles;
		angles								= transform.eulerAngles;
		angles.y							= 0;
		transform.eulerAngles				= angles;
		angles								= transform.eulerAngles;
		angles.z							= 0;
		transform.eulerAngles				= angles;
	}
}
