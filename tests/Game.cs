using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game afresh through the example's scenes and ends with no script exception.
public abstract class GameTest : IDisposable
{
	static readonly FieldInfo[] statics = typeof (Controller).GetFields (BindingFlags.Static | BindingFlags.Public);
	static readonly object[] firstValues = Array.ConvertAll (statics, field => field.GetValue (null));

	// A fresh engine, fresh game statics and the saved game given, at the first scene.
	protected static void Boot (params (string key, int value)[] saved)
	{
		Engine.Reset ();
		for (int i = 0; i < statics.Length; i++)
			statics [i].SetValue (null, firstValues [i]);
		Scenes.Register ();
		foreach (var pair in saved)
			PlayerPrefs.SetInt (pair.key, pair.value);
		Engine.Load ("Boot");
	}

	protected static void Menu (params (string key, int value)[] saved)
	{
		Boot (saved);
		Engine.Advance (3.1f);
		Assert.Equal ("MenuMain", Engine.Level);
	}

	// A race in the city given, with play enabled.
	protected static void Race (int city = 1)
	{
		Menu ();
		Controller.city = city;
		Engine.Load ("City0" + city);
		Engine.Advance (3.1f);
	}

	protected static Transform Player { get { return GameObject.Find ("Player").transform; } }

	protected static GameObject Spawn (GameObject prefab, float dx, float dz)
	{
		GameObject copy = (GameObject)UnityEngine.Object.Instantiate (prefab);
		copy.transform.position = Player.position + new Vector3 (dx, 0, dz);
		return copy;
	}

	protected static int Count (string name)
	{
		int count = 0;
		foreach (GameObject go in Engine.Scene)
			if (go.name == name)
				count++;
		return count;
	}

	public void Dispose ()
	{
		Assert.Equal (0, Engine.Exceptions);
	}
}
