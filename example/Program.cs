// The host's part: starts the game and turns typed lines into input, one command a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Engine.OnEvent = Console.WriteLine;
		Scenes.Register ();
		Engine.UsePrefsFile ("game.prefs");
		UnityEngine.Random.seed = Environment.TickCount;
		Engine.Load ("Boot");
		string line;
		while (!Engine.QuitAsked && (line = Console.ReadLine ()) != null) {
			string[] word = line.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			try {
				switch (word [0]) {
				case "wait":
					Engine.Advance (Number (word [1]));
					break;
				case "tap":
					User.Tap (word [1]);
					break;
				case "touch":
					User.Touch (Number (word [1]), Number (word [2]));
					break;
				case "press":
				case "release":
					User.Hold (word [0] == "press");
					break;
				case "tilt":
					Engine.Tilt (Number (word [1]));
					break;
				case "swipe":
					User.Swipe (word [1] == "up" ? 200 : -200);
					break;
				case "key":
					User.Key (KeyCode.Escape);
					break;
				case "show":
					Show ();
					break;
				case "quit":
					return;
				default:
					Console.WriteLine ("commands: wait S, tap NAME, touch X Y, press, release, tilt Y, swipe up|down, key escape, show, quit");
					break;
				}
			} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException) {
				Console.WriteLine ("can't do that: " + line);
			}
		}
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static void Show ()
	{
		Console.WriteLine ("level " + Engine.Level);
		foreach (GameObject go in Engine.Scene) {
			GUITexture button = go.GetComponent<GUITexture> ();
			GUIText label = go.GetComponent<GUIText> ();
			Vector3 at = go.transform.position;
			if (at.x < 0 || at.x > 1 || at.y < 0 || at.y > 1)
				continue;
			if (button != null && button.enabled) {
				Vector2 centre = User.Centre (button);
				Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  button {0} at {1:F0} {2:F0}", go.name, centre.x, centre.y));
			}
			if (label != null && label.enabled && label.text != "")
				Console.WriteLine ("  text " + go.name + ": " + label.text);
		}
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture,
			"  money {0} totalMoney {1} distance {2:F1} fuel {3} lowFuel {4} canPlay {5} playerCrashed {6} moto {7} city {8} volume {9} music {10} record {11}",
			Controller.money, Controller.totalMoney, Controller.distance, Controller.fuel, Controller.lowFuel, Controller.canPlay,
			Controller.playerCrashed, Controller.moto, Controller.city, Controller.volume, Controller.music, Controller.record));
		GameObject player = GameObject.Find ("Player");
		if (player == null)
			return;
		Vector3 rider = player.transform.position;
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  rider x {0:F2} z {1:F1}", rider.x, rider.z));
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  fuel gauge {0:F3}", GameObject.Find ("FuelController").transform.localPosition.x));
		foreach (GameObject go in Engine.Scene) {
			float ahead = go.transform.position.z - rider.z;
			if ((go.GetComponent<Cars> () != null || go.GetComponent<PickUp> () != null) && ahead >= -5 && ahead <= 100)
				Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  {0} x {1:F2} ahead {2:F1}", go.name, go.transform.position.x, ahead));
		}
	}
}
