using UnityEngine;

[System.Serializable]
public class PickUp : MonoBehaviour
{
	/// <summary>
	/// The PlayerObject method to call: "Money" on the coins, "Fuel" on the fuel can.
	/// </summary>
	public string message = "Money";

	/// <summary>
	/// The rider picks it up by touching it, and it is gone.
	/// </summary>
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			GameObject.Find ("PlayerObject").SendMessage (message, SendMessageOptions.DontRequireReceiver);
			Destroy (gameObject);
		}
	}
}
