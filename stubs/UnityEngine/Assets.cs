// Stand-in for the Unity engine, not the engine: assets loaded from the Resources folder, sound,
// placeholder animation, and sphere colliders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class Texture2D : Object { }

	public class AudioClip : Object
	{
		public float length;
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		// The file under the Resources folder that ships beside the program: a .png gives a
		// Texture2D, a .wav an AudioClip, no file null. Each asset is loaded once.
		public static Object Load (string path)
		{
			if (loaded.TryGetValue (path, out Object asset))
				return asset;
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path), name = Path.GetFileName (path);
			if (File.Exists (file + ".png"))
				asset = new Texture2D { name = name };
			else if (File.Exists (file + ".wav")) {
				byte[] wav = File.ReadAllBytes (file + ".wav");
				int at = 12;
				while (Encoding.ASCII.GetString (wav, at, 4) != "data")
					at += 8 + BitConverter.ToInt32 (wav, at + 4);
				// The data's size over the bytes a second that the fmt chunk gives.
				asset = new AudioClip { name = name, length = (float)BitConverter.ToInt32 (wav, at + 4) / BitConverter.ToInt32 (wav, 28) };
			}
			return loaded[path] = asset;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		AudioClip playing;
		float started;

		public void Play ()
		{
			playing = clip;
			started = Time.time;
		}

		// From Play until the clip's length has passed, unless another clip was set since.
		public bool isPlaying => playing != null && playing == clip && (loop || Time.time < started + clip.length);
	}

	// Its clips are art that is not here: each plays as a zero-length placeholder.
	public class Animation : Component
	{
		// The clip played last, for the host to show.
		public string played;

		public void Play (string animation) => played = animation;

		public bool isPlaying => false;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	// A sphere around the object's position.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		public static Collider[] OverlapSphere (Vector3 position, float radius)
			=> Engine.All<Collider> ().Where (c => (c.transform.position - position).magnitude <= radius + c.radius).ToArray ();
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}
}
