/*
 * Each frame copies the z of the assigned laneSet object onto this object and leaves x and y as
 * they are.
 */
using UnityEngine;

[System.Serializable]
public class LaneSet : MonoBehaviour
{
	public GameObject laneSet;

	public void Update ()
	{
		Vector3 position = transform.position;
		position.z = laneSet.transform.position.z;
		transform.position = position;
	}
}
