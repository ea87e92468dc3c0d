using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackGroundLoadingSelect : MonoBehaviour
{
	/// <summary>
	/// Shows this scene for one second before loading the motorcycle select screen.
	/// </summary>
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (1);
		Application.LoadLevel ("MenuSelect");
	}
}
