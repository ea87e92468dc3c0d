/*
 * Holds every Rigidbody on this object and its children kinematic for one second after start, then
 * hands them to physics.
 */
using UnityEngine;
using System.Collections;

public class RagDoll : MonoBehaviour
{
	public Rigidbody[] rigids;

	IEnumerator Start ()
	{
		rigids = GetComponentsInChildren<Rigidbody>();
		MakeKinematic(true);
		yield return new WaitForSeconds(1);
		MakeKinematic(false);
	}
		
	void MakeKinematic	(bool onOff)
	{
		foreach (Rigidbody rigid in rigids){
			rigid.isKinematic = onOff;	
		}
	}
}
