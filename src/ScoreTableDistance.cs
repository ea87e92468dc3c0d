/*
 * Each frame shows Controller.distance with one decimal and an " m" suffix, such as "123.4 m".
 */
using UnityEngine;

public class ScoreTableDistance : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
		guiText.text = Controller.distance.ToString("F1")+" m";
	}
}
