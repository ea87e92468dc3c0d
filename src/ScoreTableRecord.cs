/*
 * Each frame shows Controller.record after "$ "; Start and UpdateRecord are empty.
 */
using UnityEngine;

public class ScoreTableRecord : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
		guiText.text	= "$ "+Controller.record;
	}
	
	void UpdateRecord ()
	{
	
	}
}
