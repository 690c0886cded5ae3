// Stand-in for the Unity engine, not the engine: the frame loop that Unity runs, driven by the
// host, with the time, the mouse and the screen that the scripts read.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(Object obj, float due)> doomed = new List<(Object, float)> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> waiting = new List<(MonoBehaviour, IEnumerator, float)> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		internal static double now;

		// What the last OnGUI pass drew: the rect on screen, the text and the background's name.
		public static readonly List<(Rect rect, string text, string background)> drawn = new List<(Rect, string, string)> ();

		internal static List<T> All<T> () => objects.SelectMany (o => o.components).OfType<T> ().ToList ();

		// A prefab lives outside the scene: only its clones run.
		public static GameObject Prefab (string name)
		{
			GameObject prefab = new GameObject (name);
			objects.Remove (prefab);
			return prefab;
		}

		// Destroys the whole scene and starts the clock again.
		public static void Clear ()
		{
			objects.ToList ().ForEach (Kill);
			doomed.Clear ();
			waiting.Clear ();
			touching.Clear ();
			drawn.Clear ();
			now = 0;
			Input.SetMouse (0, 0, false);
			Input.wasHeld = false;
		}

		// One frame of the given length.
		public static void Step (float seconds)
		{
			now += seconds;
			Time.deltaTime = seconds;
			List<MonoBehaviour> behaviours = All<MonoBehaviour> ();
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Send ("OnEnable");
				behaviour.Send ("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where (b => b != null))
				behaviour.Send ("Update");
			foreach (var wait in waiting.Where (w => w.due <= Time.time).ToList ()) {
				waiting.Remove (wait);
				if (wait.owner != null)
					Resume (wait.owner, wait.routine);
			}
			List<Collider> colliders = All<Collider> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || (a.transform.position - b.transform.position).magnitude > a.radius + b.radius)
						touching.Remove ((a, b));
					else if (touching.Add ((a, b))) {
						a.gameObject.components.OfType<MonoBehaviour> ().ToList ().ForEach (m => m.Send ("OnTriggerEnter", b));
						b.gameObject.components.OfType<MonoBehaviour> ().ToList ().ForEach (m => m.Send ("OnTriggerEnter", a));
					}
				}
			drawn.Clear ();
			foreach (MonoBehaviour behaviour in All<MonoBehaviour> ().Where (b => b.started)) {
				GUI.matrix = Matrix4x4.identity;
				behaviour.Send ("OnGUI");
			}
			foreach (var doom in doomed.Where (d => d.due <= Time.time).ToList ()) {
				doomed.Remove (doom);
				Kill (doom.obj);
			}
			Input.wasHeld = Input.held;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				waiting.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static void Kill (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject) {
				objects.Remove (gameObject);
				gameObject.transform.parent = null;
				gameObject.transform.destroyed = true;
				gameObject.components.ForEach (c => c.destroyed = true);
				gameObject.transform.children.ToList ().ForEach (child => Kill (child.gameObject));
			}
		}
	}

	public static class Time
	{
		public static float time => (float)Engine.now;
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static bool held, wasHeld;

		public static Vector3 mousePosition { get; private set; }

		// For the host: where the mouse is, counted from the bottom left as in Unity, and whether
		// button 0 is held.
		public static void SetMouse (float x, float y, bool down)
		{
			mousePosition = new Vector3 (x, y, 0);
			held = down;
		}

		public static bool GetMouseButtonDown (int button) => button == 0 && held && !wasHeld;

		public static bool GetMouseButtonUp (int button) => button == 0 && !held && wasHeld;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}
}
