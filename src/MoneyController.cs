/*
 * Shows Controller.money each frame as text with a leading "$ ".
 */
using System;
using UnityEngine;

[Serializable]
public class MoneyController : MonoBehaviour
{
	public void Update ()
	{
		guiText.text = "$ " + Controller.money.ToString ();
	}
}
