// Stand-in for the Unity engine, not the engine: the scripting API that the game's scripts call,
// enough to run them headless. Engine.cs runs the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object equals null.
		public static bool operator == (Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : (object)a == b;
		}

		public static bool operator != (Object a, Object b) => !(a == b);

		public static void Destroy (Object obj) => Destroy (obj, 0);

		public static void Destroy (Object obj, float t) => Engine.doomed.Add ((obj, Time.time + t));

		// Clones a GameObject with its components into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original, clone = new GameObject (source.name + "(Clone)");
			clone.transform.position = position;
			foreach (Component component in source.components) {
				Component copy = (Component)component.MemberwiseClone ();
				copy.gameObject = clone;
				if (copy is MonoBehaviour behaviour)
					behaviour.started = false;
				clone.components.Add (copy);
			}
			return clone;
		}

		public static Object[] FindObjectsOfType (Type type) => Engine.All<Component> ().Where (type.IsInstanceOfType).ToArray ();

		public static Object FindObjectOfType (Type type) => FindObjectsOfType (type).FirstOrDefault ();
	}

	public sealed class GameObject : Object
	{
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name);

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			// As Unity's serializer does, each public GUIStyle field starts as a new style.
			foreach (FieldInfo field in typeof(T).GetFields ().Where (f => f.FieldType == typeof(GUIStyle)))
				field.SetValue (component, new GUIStyle ());
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource> ();
		public Animation animation => gameObject.GetComponent<Animation> ();
		public Rigidbody rigidbody => gameObject.rigidbody;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) => Engine.Resume (this, routine);

		// Calls the script's message of that name, private or not, if it has one, as Unity does.
		internal void Send (string message, params object[] args)
		{
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	// Position only, in the world: a child keeps its offset from its parent.
	public class Transform : Component
	{
		Vector3 offset;
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get => up == null ? offset : up.position + offset;
			set => offset = up == null ? value : value - up.position;
		}

		public Transform parent {
			get => up;
			set {
				Vector3 at = position;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = at;
			}
		}

		public Transform GetChild (int index) => children[index];

		public void Translate (Vector3 translation) => position += translation;
	}
}
