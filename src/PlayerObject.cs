/*
 * Handles gameplay messages on the rider, which renames itself PlayerObject, the name Player and
 * PlayerHandle look up. Fall and NoFuel end the run by setting Controller.playerCrashed and
 * spawning the score table, after one and four seconds. Money and OverTake play a sound and add 20
 * or 50 to Controller.money; Fuel plays a sound and moves FuelController 0.1 along local x.
 */
using UnityEngine;
using System.Collections;

public class PlayerObject : MonoBehaviour
{
	
	public AnimationClip playerFall;
	public AudioClip money;
	public AudioClip overTakeSound;
	public AudioClip fuel;
	public GameObject fuelController;
	public GameObject scoreTable;
	public GameObject player;
	public GameObject overTake;
	
	void Start ()
	{
		gameObject.name = "PlayerObject";
		fuelController = GameObject.Find("FuelController");
		player					= GameObject.Find("Player");
	}
	
	IEnumerator Fall ()
	{
		player.audio.Stop();
		animation.Play(playerFall.name);
		Controller.playerCrashed = true;
		// The wait lets the fall animation play before the score table appears.
		yield return new WaitForSeconds(1);
		Instantiate(scoreTable);
	}
	IEnumerator NoFuel ()
	{
		yield return new WaitForSeconds(4);
		Controller.playerCrashed = true;
		animation.Stop();
		Instantiate(scoreTable);
	}
			
	void Money ()
	{
		audio.PlayOneShot(money);
		Controller.money += 20;
	}
	
	void Fuel ()
	{
		audio.PlayOneShot(fuel);
		Vector3 localPosition = fuelController.transform.localPosition;
		localPosition.x += 0.1f;
		fuelController.transform.localPosition = localPosition;
	}
	void OverTake ()
	{
		Instantiate(overTake);
		audio.PlayOneShot(overTakeSound);
		Controller.money += 50;
	}
}
