// Stand-in for the Unity engine (not Unity's code): objects, components and transforms, with only the
// members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity objects, components and transforms; GameObjects register with the Engine, new
	/// scripts are queued there and Destroy defers removal to it.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		public static Object Instantiate (Object original)
		{
			// Only GameObjects can be copied here; any other Object throws on the cast, whereas
			// Unity can also instantiate a component.
			return Engine.Copy ((GameObject)original);
		}

		public static void Destroy (Object o)
		{
			if (o != null)
				Engine.doomed.Add (o);
		}

		public static void DontDestroyOnLoad (Object o)
		{
			((GameObject)o).kept = true;
		}

		internal Object CloneFields ()
		{
			return (Object)MemberwiseClone ();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene = true, kept;

		public GameObject (string name)
		{
			this.name = name;
			Attach (transform);
			Engine.objects.Add (this);
		}

		internal void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			if (inScene && component is MonoBehaviour)
				Engine.fresh.Add ((MonoBehaviour)component);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			Attach (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		/// <summary>
		/// options is ignored, so RequireReceiver reports nothing when no script has the method,
		/// unlike Unity, which logs an error.
		/// </summary>
		public void SendMessage (string methodName, SendMessageOptions options)
		{
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour)
					Engine.Call ((MonoBehaviour)component, methodName);
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> () where T : Component
		{
			List<T> found = new List<T> ();
			Collect (transform, found);
			return found.ToArray ();
		}

		static void Collect<T> (Transform at, List<T> found) where T : Component
		{
			foreach (Component component in at.gameObject.components)
				if (component is T)
					found.Add ((T)component);
			foreach (Transform child in at.children)
				Collect (child, found);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage (methodName, options);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.Run (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Quaternion turn = Quaternion.identity;
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Only the parent's position is added, whereas Unity also applies its rotation and
			// scale; localRotation here equals rotation.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Quaternion rotation {
			get { return turn; }
			set { turn = value.Normalized (); }
		}

		public Quaternion localRotation {
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 eulerAngles {
			get { return turn.eulerAngles; }
			set { turn = Quaternion.Euler (value); }
		}

		public Transform parent {
			get { return up; }
			set {
				if (up != null)
					up.children.Remove (this);
				up = value;
				if (up != null)
					up.children.Add (this);
				// A child of a prefab is part of the prefab.
				if (up != null && !up.gameObject.inScene && gameObject.inScene)
					Engine.Prefab (gameObject);
			}
		}

		public void Translate (float x, float y, float z)
		{
			position = position + turn * new Vector3 (x, y, z);
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = (float)Math.Atan2 (d.x, d.z);
			float pitch = (float)Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z));
			turn = Quaternion.Euler (pitch * Mathf.Rad2Deg, yaw * Mathf.Rad2Deg, 0);
		}
	}
}
