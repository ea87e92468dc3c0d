/*
 * Waits three seconds after the scene starts, then loads the MenuMain scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackGroundLoadingHome : MonoBehaviour
{
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("MenuMain");
	}
}
