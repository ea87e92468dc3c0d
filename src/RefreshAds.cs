/*
 * Keeps this object across scene loads and refreshes the AdmobAd banner every RefreshTime seconds
 * while it exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RefreshAds : MonoBehaviour
{

    public	int RefreshTime			= 60;	//   time in seconds between ad refreshes
	
	public void Start ()
    {
		Object.DontDestroyOnLoad(transform.gameObject);
		StartCoroutine(Refresh());
	}
	public IEnumerator Refresh ()
	{
		while (true){
			yield return new WaitForSeconds(RefreshTime);
			AdmobAd.Instance().RefreshBannerAd();
		}
	}
}
