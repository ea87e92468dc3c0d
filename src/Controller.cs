/*
 * Holds game-wide state in static fields that other scripts read and write, such as the crash and
 * fuel flags, distance, the chosen city and motorcycle, unlock flags and prices. Start loads saved
 * progress from PlayerPrefs, keeps this object across scene loads, keeps the screen awake, sets a
 * full-screen 480x800 resolution and opens the main menu after three seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller : MonoBehaviour
{
	public static bool playerCrashed;
	public static bool isPaused;
	public static bool canPlay;
	public static bool lowFuel;
	public static bool fuel = true;
	
	public static float levelPositionZ = 10f;
	public static float speed = 1f;
	public static int city02;
	public static int city03;
	public static int city04;
	public static int moto02;
	public static int moto03;
	public static int moto04;
	public static int moto05;
	public static int ad = 1;
	public static int moto = 1;
	public static int city = 1;
	public static int city02Price = 20000;
	public static int city03Price = 40000;
	public static int city04Price = 60000;
	public static int moto01 = 1;
	public static int moto02Price = 20000;
	public static int moto03Price = 40000;
	public static int moto04Price = 60000;
	public static int moto05Price = 80000;
	public static float distance;
	public static int money;
	public static float turboMoney;
	public static int total;
	public static int totalMoney = 61000;
	public static int record;
	public static int music;
	public static int volume = 5;
	public static bool question;

	public static string crossPromotionTxt = "https://store.example/apps/details?id=com.example.crossgame&hl=pt_BR";
	public static bool canLoadFrame = true;

	public IEnumerator Start ()
	{
		ChartboostAd.Instance ().LoadInterstitialAd (true);
		// Saved values replace the defaults, and PlayerPrefs.GetInt returns 0 for a key that was
		// never saved, so the initial 61000 for totalMoney lasts only until this line runs.
		totalMoney = PlayerPrefs.GetInt ("TotalMoney");
		music = PlayerPrefs.GetInt ("Music");
		record = PlayerPrefs.GetInt ("Record");
		city02 = PlayerPrefs.GetInt ("City02");
		city03 = PlayerPrefs.GetInt ("City03");
		city04 = PlayerPrefs.GetInt ("City04");
		moto02 = PlayerPrefs.GetInt ("Moto02");
		moto03 = PlayerPrefs.GetInt ("Moto03");
		moto04 = PlayerPrefs.GetInt ("Moto04");
		moto05 = PlayerPrefs.GetInt ("Moto05");
		
		// Without this the object would be destroyed when MenuMain loads below.
		DontDestroyOnLoad(transform.gameObject);
		// The screen stays on while playing.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.SetResolution (480, 800, true) ;
		record = PlayerPrefs.GetInt ("Record");	
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("MenuMain");
	}
	
	/// <summary>
	/// Run as a coroutine, this returns to the main menu three seconds after it starts.
	/// </summary>
	public IEnumerator GameEnd ()
	{
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("MenuMain");
	}
}
