/*
 * Freezes time-scaled play on Start by setting Time.timeScale to 0.
 */
using UnityEngine;

[System.Serializable]
public class AdsPauseGame : MonoBehaviour
{
    public void Start()
    {
        Time.timeScale=0;	
	}
}
