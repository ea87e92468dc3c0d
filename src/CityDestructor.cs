/*
 * One second after the Player-tagged collider leaves this trigger, destroys the trigger's parent
 * object.
 */
using UnityEngine;
using System.Collections;

public class CityDestructor : MonoBehaviour
{	
	IEnumerator OnTriggerExit (Collider other)
	{
		if (other.tag == "Player"){
			yield return new WaitForSeconds(1);
			Destroy(transform.parent.gameObject);
		}
	}
}
