/*
 * When the scene starts, spawns the motorcycle prefab that matches Controller.moto, from 1 to 5,
 * at the prefab's own position and rotation. Any other value spawns nothing.
 */
using UnityEngine;

[System.Serializable]
public class PlayerEmitter : MonoBehaviour
{
	public GameObject player01;
	public GameObject player02;
	public GameObject player03;
	public GameObject player04;
	public GameObject player05;

	public void Start ()
	{
		if (Controller.moto == 1) {
			Instantiate (player01);
		}
		if (Controller.moto == 2) {
			Instantiate (player02);	
		}
		if (Controller.moto == 3) {
			Instantiate (player03);	
		}
		if (Controller.moto == 4) {
			Instantiate (player04);	
		}
		if (Controller.moto == 5) {
			Instantiate (player05);	
		}
	}
}
