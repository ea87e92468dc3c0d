/*
 * Renames its own object, plays its attached audio once, then destroys the object two seconds
 * later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MessageNotEnoughMoney : MonoBehaviour
{
	public IEnumerator Start ()
	{
		gameObject.name = "NotEnoughMoney";
		audio.Play ();
		yield return new WaitForSeconds (2f);
		Destroy (gameObject);
	}
}
