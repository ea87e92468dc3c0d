/*
 * Moves this fuel gauge left by 0.004 units per second until the player crashes, holds its local x
 * at 0.35 or lower, and sets the shared fuel flags from its local x.
 */
using UnityEngine;

[System.Serializable]
public class FuelController : MonoBehaviour
{
	public void Start ()
	{
	}

	public void Update ()
	{
		if (!(transform.localPosition.x < 0.351f)) {
			Vector3 localPosition = transform.localPosition;
			localPosition.x = 0.35f;
			transform.localPosition = localPosition;
		}
		if (!Controller.playerCrashed) {
			Vector3 position = transform.position;
			position.x = transform.position.x - 0.004f * Time.deltaTime;
			transform.position = position;
		}
		
		// Fuel runs out once local x drops below 0.06, and the low-fuel state begins below 0.1.
		if (!(transform.localPosition.x < 0.06f)) {
			Controller.fuel = true;
		} else {
			Controller.fuel = false;
		}
	
		if (!(transform.localPosition.x < 0.1f)) {
			Controller.lowFuel = false;
		} else {
			Controller.lowFuel = true;
		}
	}
}
