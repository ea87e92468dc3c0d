/*
 * Moves this object's x to 0.5 while Controller.lowFuel is true and to -0.32 while it is false,
 * rechecked each frame; y and z keep their values.
 */
using System;
using UnityEngine;

[Serializable]
public class MessageLowFuel : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Update ()
	{
		if (Controller.lowFuel) {
			Vector3 shownPosition = transform.position;
			shownPosition.x = 0.5f;
			transform.position = shownPosition;
		}
		if (!Controller.lowFuel) {
			Vector3 hiddenPosition = transform.position;
			hiddenPosition.x = -0.32f;
			transform.position = hiddenPosition;
		}
	}
}
