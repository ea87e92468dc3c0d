/*
 * While the mouse button is held during play, with fuel and no crash, it accumulates turbo money
 * and plays the show animations. On release it adds the total to Controller.money, resets it and
 * plays the hide animations.
 */
using System;
using UnityEngine;

[Serializable]
public class TurboMoney : MonoBehaviour
{
	public AnimationClip tMoneyShow;
	public AnimationClip tMoneyHide;
	public GameObject highSpeed;
	public AnimationClip highSpeedShow;
	public AnimationClip highSpeedHide;
	public void Start ()
	{
		highSpeed = GameObject.Find ("HighSpeedScore");
	}
	public void Update ()
	{
		if (Input.GetMouseButton (0) && Controller.fuel && Controller.canPlay && !Controller.playerCrashed) {
			// Scaled by frame time, this adds 8 per second held; 1.5 seconds adds 12.
			Controller.turboMoney += 8 * Time.deltaTime;
			animation.Play (tMoneyShow.name);
			highSpeed.animation.Play (highSpeedShow.name);
		}
		if (Input.GetMouseButtonUp (0) && Controller.canPlay) {
			// The cast drops the fraction, so 100 + 12.7 gives 112.
			Controller.money = (int)(Controller.money + Controller.turboMoney);
			Controller.turboMoney = 0;
			animation.Play (tMoneyHide.name);
			highSpeed.animation.Play (highSpeedHide.name);
		}
		guiText.text = "+$ " + Controller.turboMoney.ToString ("F1");
	}
}
