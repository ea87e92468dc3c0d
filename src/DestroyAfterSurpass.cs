/*
 * Destroys this object once its z is SurpassDistance or more behind the object named Player. Start
 * replaces any player set in the inspector.
 */
using UnityEngine;

public class DestroyAfterSurpass : MonoBehaviour
{
	public Transform player;
	public int SurpassDistance 	= 5;
	void Start ()
	{
		player					= GameObject.Find("Player").transform;	
	}
	
	void Update ()
	{
		if(transform.position.z <= player.transform.position.z - SurpassDistance) Destroy(gameObject);
	}
}
