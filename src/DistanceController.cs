/*
 * Counts 20 metres per second until a crash and shows the total to one decimal.
 */
using UnityEngine;

[System.Serializable]
public class DistanceController : MonoBehaviour
{
	public void Update ()
	{
		if (!Controller.playerCrashed) {
			Controller.distance += 20 * Time.deltaTime;
		}
		guiText.text = Controller.distance.ToString ("F1") + " m";
	}
}
