/*
 * Restores normal time on Start by setting Time.timeScale back to 1.
 */
using UnityEngine;

[System.Serializable]
public class AdsResumeGame : MonoBehaviour
{
    public void Start()
    {
        Time.timeScale=1;	
	}
}
