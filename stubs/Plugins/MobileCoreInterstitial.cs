// Stand-in for the mobileCore SDK's interstitial: shows no ad; it records that it shows, for the host and the tests.
using UnityEngine;

[System.Serializable]
public class MobileCoreInterstitial : MonoBehaviour
{
	public void Start ()
	{
		Engine.Record ("mobileCore ShowInterstitial");
	}
}
