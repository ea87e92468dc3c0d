/*
 * Each frame shows the lifetime Controller.totalMoney after "$ ".
 */
using UnityEngine;

public class ScoreTableTotalMoney : MonoBehaviour
{
	void Update ()
	{
		guiText.text	= "$ "+Controller.totalMoney;
	}
}
