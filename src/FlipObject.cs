/*
 * At start, mirrors the object on x half the time, because Random.Range(1,3) returns 1 or 2.
 */
using UnityEngine;

public class FlipObject : MonoBehaviour
{
	void Start ()
	{
		if(Random.Range(1,3)==1){
			Vector3 scale = transform.localScale;
			scale.x = -scale.x;
			transform.localScale = scale;
		}
	}
}
