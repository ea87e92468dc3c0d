/*
 * When the player enters this trigger before crashing, tells PlayerObject that an overtake
 * happened and plays the overtake sound.
 */
using UnityEngine;

[System.Serializable]
public class OverTakeDetector : MonoBehaviour
{
	public AudioClip overTakeSound;

	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && !Controller.playerCrashed) {
			GameObject.Find ("PlayerObject").SendMessage ("OverTake", SendMessageOptions.DontRequireReceiver);
			audio.PlayOneShot (overTakeSound);
		}
	}
}
