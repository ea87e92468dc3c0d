using UnityEngine;

[System.Serializable]
public class GamePlayController : MonoBehaviour	{
	
	// Reinicia as variáveis da partida
	public void Start () {
		// The interstitial is preloaded at the start of each run so that Restart or Home can show
		// it.
		AdmobAd.Instance().LoadInterstitialAd(true);// Carregamento do AdMob
		Controller.playerCrashed = false;
		Controller.isPaused = false;
		// Play starts blocked and keeps canPlay false until GamePlayStart enables it.
		Controller.canPlay = false;
		Controller.distance = 0;
		Controller.money = 0;
		Controller.total = 0;
		Controller.fuel = true;
		Controller.lowFuel = false;
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
