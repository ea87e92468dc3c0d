/*
 * A component whose Start and Update do nothing.
 */
using UnityEngine;

public class CameraRun : MonoBehaviour
{
	void  Start ()
	{
	
	}
	
	void  Update ()
	{
	
	}
}
