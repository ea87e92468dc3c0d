/*
 * Keeps this label on the locker's x every frame and shows the price of the motorbike that
 * Controller.moto selects.
 */
using System;
using UnityEngine;

[Serializable]
public class MotoPriceController : MonoBehaviour
{
	public GameObject locker;
	public void Update ()
	{
		float lockerX = locker.transform.position.x;
		Vector3 position = transform.position;
		position.x = lockerX;
		transform.position = position;
		// Only models 2 to 5 have a price here; any other value leaves the last text shown.
		if (Controller.moto == 2)
			guiText.text = "$ " + Controller.moto02Price.ToString ();
		if (Controller.moto == 3)
			guiText.text = "$ " + Controller.moto03Price.ToString ();
		if (Controller.moto == 4)
			guiText.text = "$ " + Controller.moto04Price.ToString ();
		if (Controller.moto == 5)
			guiText.text = "$ " + Controller.moto05Price.ToString ();
	}
}
