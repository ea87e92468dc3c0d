/*
 * Waits one second, then loads the city scene that matches Controller.city, 1 to 4; any other
 * value leaves the current scene in place.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackGroundLoading : MonoBehaviour
{
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (1);
		if (Controller.city == 1) {
			Application.LoadLevel ("City01");
		}
		if (Controller.city == 2) {
			Application.LoadLevel ("City02");
		}
		if (Controller.city == 3) {
			Application.LoadLevel ("City03");
		}
		if (Controller.city == 4) {
			Application.LoadLevel ("City04");
		}
	}
}
