using UnityEngine;
using System.Collections;

[System.Serializable]
public class GamePlayStart : MonoBehaviour
{
	/// <summary>
	/// Waits three seconds after the race starts, then lets the rider play.
	/// </summary>
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (3);
		Controller.canPlay = true;
	}
}
