// Stand-in for the Unity engine (not Unity's code): touch, mouse, key and tilt input, GUI buttons and the
// screen. The host sets one pointer (a finger that is also the mouse); the touches follow from it.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity input from one host-set pointer: BeginFrame turns its down flag and position
	/// into at most one touch, and EndFrame keeps them for the next frame's button edges.
	/// </summary>
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static bool down, wasDown;
		internal static Vector3 pointer, lastPointer;
		internal static float mouseX;
		internal static readonly List<KeyCode> keys = new List<KeyCode> ();

		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Vector3 mousePosition { get { return pointer; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		/// <summary>
		/// The button number is ignored, so every button reports the one pointer, unlike Unity,
		/// which tracks each button apart.
		/// </summary>
		public static bool GetMouseButton (int button)
		{
			return down;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return down && !wasDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return !down && wasDown;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static float GetAxis (string axisName)
		{
			return axisName == "Mouse X" ? mouseX : 0;
		}

		internal static void BeginFrame ()
		{
			Touch touch = new Touch { position = pointer };
			if (down)
				touch.phase = !wasDown ? TouchPhase.Began : pointer.x != lastPointer.x || pointer.y != lastPointer.y ? TouchPhase.Moved : TouchPhase.Stationary;
			else
				touch.phase = TouchPhase.Ended;
			touches = down || wasDown ? new [] { touch } : new Touch[0];
		}

		internal static void EndFrame ()
		{
			wasDown = down;
			lastPointer = pointer;
			keys.Clear ();
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
		public static int sleepTimeout;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
			Vector3 at = transform.position;
			return new Rect (at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains (screenPosition.x, screenPosition.y);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static GUISkin skin;

		// GUI rects count y from the top of the screen.
		public static bool Button (Rect position, Texture image)
		{
			return Input.GetMouseButtonUp (0) && position.Contains (Input.pointer.x, Screen.height - Input.pointer.y);
		}
	}
}
