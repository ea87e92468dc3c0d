// Stand-in for the Unity engine (not Unity's code): sound, animation, colliders, the application, saved
// preferences and web downloads, with only the members that the game's scripts call. It plays and draws
// nothing: art and sound are named placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public int width, height;
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip oneShot)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animation : Behaviour
	{
		internal string playing;

		public void Play (string animationName)
		{
			playing = animationName;
		}

		public void Stop ()
		{
			playing = null;
		}
	}

	// A box trigger: a box of the host-set size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Touches (Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs (a.x - b.x) * 2 < size.x + other.size.x && Math.Abs (a.y - b.y) * 2 < size.y + other.size.y && Math.Abs (a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Engine.nextLevel = name;
		}

		public static void OpenURL (string url)
		{
			Engine.LastUrl = url;
			Engine.Record ("open URL " + url);
		}

		public static void Quit ()
		{
			Engine.QuitAsked = true;
			Engine.Record ("quit");
		}
	}

	// Keeps the values in memory and, where the host names a file, in that file, key=value a line.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		internal static string file;

		internal static void Load (string path)
		{
			file = path;
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					string[] pair = line.Split ('=');
					values [pair [0]] = int.Parse (pair [1]);
				}
		}

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
			if (file != null)
				File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double until;
		internal long frameDue;
		internal WWW download;
		internal bool done;
	}

	// Fetches the URL over HTTP; the standard proxy setting applies. A failed fetch leaves text empty.
	public class WWW
	{
		readonly Task<byte[]> fetch;

		public WWW (string url)
		{
			fetch = Fetch (url);
		}

		static async Task<byte[]> Fetch (string url)
		{
			using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (5) })
				return await client.GetByteArrayAsync (url);
		}

		public bool isDone { get { return fetch.IsCompleted; } }

		internal void Wait ()
		{
			try {
				fetch.Wait ();
			} catch (AggregateException) {
			}
		}

		byte[] bytes { get { return fetch.Status == TaskStatus.RanToCompletion ? fetch.Result : new byte[0]; } }

		// Null when the fetch succeeded, else why it failed.
		public string error { get { return fetch.IsFaulted ? fetch.Exception.InnerException.Message : fetch.IsCanceled ? "timed out" : null; } }

		public string text { get { return System.Text.Encoding.UTF8.GetString (bytes); } }

		// Takes the picture's size from its PNG header.
		public void LoadImageIntoTexture (Texture2D texture)
		{
			byte[] png = bytes;
			if (png.Length < 24)
				return;
			texture.width = png [16] << 24 | png [17] << 16 | png [18] << 8 | png [19];
			texture.height = png [20] << 24 | png [21] << 16 | png [22] << 8 | png [23];
		}
	}
}
