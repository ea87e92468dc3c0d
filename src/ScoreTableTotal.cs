/*
 * On creation, totals the run as money plus distance, adds it to the lifetime money saved in
 * PlayerPrefs, and on a tie or new record saves it and spawns newHighScore a second later. Update
 * keeps showing the total.
 */
using UnityEngine;
using System.Collections;

public class ScoreTableTotal : MonoBehaviour
{
	public GameObject newHighScore;
	
	IEnumerator Start ()
	{
		// The sum is truncated, so money 120 and distance 85.7 give 205.
		Controller.total 				= (int)(Controller.money + Controller.distance);
		
		Controller.totalMoney			+= Controller.total;
		PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
		
		// Using >= means a tie also saves and shows newHighScore.
		if( Controller.total >= Controller.record){
			
			Controller.record = Controller.total;
			PlayerPrefs.SetInt("Record", Controller.record);
			
			yield return new WaitForSeconds(1);
			Instantiate(newHighScore);
		}
	}
	
	void Update ()
	{
		guiText.text	= "$ "+Controller.total;
	}
}
