/*
 * Each frame shows the run's Controller.money after "$ ".
 */
using UnityEngine;

public class ScoreTableScore : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
		guiText.text	= "$ "+Controller.money;
	}
}
