/*
 * Sets up a scene by creating in code the objects, components and field values it needs, then
 * feeds it mouse input and frames and reports its state as text. Build must run first: it clears
 * the engine's global state and creates the named scene. Each Click or Drag mouse event, and each
 * step of Wait, advances the engine by one Frame. Show reads Engine.drawn, which holds only what
 * the last frame's OnGUI pass drew, along with values read from live objects, so it describes the
 * scene as of the last step.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part, which Unity's editor and player would do: builds each scene in code, with
/// the objects, components and inspector values that its scene file would hold, feeds the mouse,
/// steps the frames and tells what the scene shows.
/// </summary>
public static class Host
{
	/// <summary>
	/// Every mouse event and every Wait step advances the clock by one thirtieth of a second.
	/// </summary>
	public const float Frame = 1.0f / 30;

	public static void Build (string scene)
	{
		// Clearing first means a second Build starts from an empty scene and from time zero, with
		// no leftovers from the previous scene.
		Engine.Clear ();
		switch (scene) {
		case "car":
			GameObject car = new GameObject ("Car");
			car.transform.position = new Vector3 (5, 0, 0);
			car.AddComponent<AudioSource> ();
			car.AddComponent<Car_Script> ();
			car.AddComponent<ThirdPersonController> ();
			GameObject body = new GameObject ("Body");
			body.transform.parent = car.transform;
			body.AddComponent<AudioSource> ();
			body.AddComponent<Animation> ();
			// Transform keeps a child's offset, so parenting after placing the camera at (5, 3,
			// -8) gives an offset of (0, 3, -8) from the car, and the camera then moves with it.
			GameObject camera = new GameObject ("Main Camera");
			camera.transform.position = new Vector3 (5, 3, -8);
			camera.transform.parent = car.transform;
			// Lanes 0, 1 and 2 put the enemy cars at (1, 0, 20), (5, 0, 60) and (9, 0, 100).
			for (int lane = 0; lane < 3; lane++)
				new GameObject ("Enemy Car " + lane).AddComponent<Enemy_CarScript> ().transform.position = new Vector3 (1 + 4 * lane, 0, 20 + 40 * lane);
			new GameObject ("Controls").AddComponent<CarOnGUI> ();
			break;
		case "grenade":
			new GameObject ("Main Camera").AddComponent<CameraManager> ().transform.position = new Vector3 (0, 5, -15);
			new GameObject ("InGameController").AddComponent<InGameController> ();
			GameObject hero = new GameObject ("Hritik");
			hero.AddComponent<Salman> ().salmanHealth = 250;
			hero.AddComponent<Collider> ();
			// The pickup lies where the hero stands, so he meets it at once
			GameObject pickup = new GameObject ("Health");
			pickup.AddComponent<Collider> ().isTrigger = true;
			pickup.AddComponent<HealthSalman> ();
			// The prefab is taken out of the scene's list, so its AutoDestroyController never
			// runs; only clones made by Instantiate do.
			GameObject blast = Engine.Prefab ("Blast");
			blast.AddComponent<AutoDestroyController> ();
			GameObject target = new GameObject ("Grenade Target");
			target.transform.position = new Vector3 (2, 0, 0);
			GrenadeEnemy grenade = new GameObject ("Grenade").AddComponent<GrenadeEnemy> ();
			grenade.transform.position = new Vector3 (10, 0, 20);
			grenade.target = target.transform;
			grenade.player = hero.transform;
			grenade.blastParticle = blast;
			break;
		case "levels":
			new GameObject ("SwipeControl").AddComponent<SwipeControl> ().NumberOfLevel = 5;
			SwipeManager manager = new GameObject ("SwipeManager").AddComponent<SwipeManager> ();
			// The rect is in GUI coordinates, counted from the top left.
			manager.rectManager = new Rect (0, 160, 960, 320);
			manager.obj = Enumerable.Range (1, 5).Select (i => new GameObject ("Level " + i).transform).ToArray ();
			break;
		default:
			// Any other scene name throws, leaving the engine cleared.
			throw new ArgumentException ("scenes: car, grenade, levels");
		}
	}

	// Points count from the top left, as the GUI's rects do.
	public static void Click (float x, float y)
	{
		// Press and release fall in separate frames, because GetMouseButtonDown and
		// GetMouseButtonUp compare the held state with the previous frame's.
		Mouse (x, y, true);
		Mouse (x, y, false);
	}

	public static void Drag (float x1, float y1, float x2, float y2)
	{
		// There are eleven held samples from start to end, inclusive, then a release. A drag from
		// x 0 to 100 presses at 0, 10, ... 100, which takes twelve frames in all.
		for (int i = 0; i <= 10; i++)
			Mouse (x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, true);
		Mouse (x2, y2, false);
	}

	public static void Wait (float seconds)
	{
		// The frame count is the seconds divided by Frame, then rounded: 0.5 gives 15 frames, 1.2
		// gives 36, and anything under 1/60 gives none.
		for (int i = 0; i < Math.Round (seconds / Frame); i++)
			Engine.Step (Frame);
	}

	static void Mouse (float x, float y, bool down)
	{
		// The y value is flipped for Input. On the 768-high screen, a click at y 690 reaches the
		// scripts as y 78.
		Input.SetMouse (x, Screen.height - y, down);
		Engine.Step (Frame);
	}

	// What the GUI drew, then the values that the scene's jobs change.
	public static string Show (string scene)
	{
		// Each entry becomes one line holding the on-screen rect, the quoted text and the
		// background's name, which is empty when there is no background.
		string shown = string.Concat (Engine.drawn.Select (d => "drew " + d.rect + " \"" + d.text + "\" " + d.background + "\n"));
		switch (scene) {
		case "car":
			GameObject car = GameObject.Find ("Car"), body = GameObject.Find ("Body");
			return shown + "car " + car.transform.position + " gear " + car.GetComponent<Car_Script> ().gearShift
				+ " walkSpeed " + ThirdPersonController.walkSpeed + " car plays " + Playing (car.GetComponent<AudioSource> ()) + " body plays " + Playing (body.GetComponent<AudioSource> ())
				+ " animation " + body.GetComponent<Animation> ().played + " enemy cars " + Object.FindObjectsOfType (typeof(Enemy_CarScript)).Length;
		case "grenade":
			GameObject grenade = GameObject.Find ("Grenade");
			InGameController game = InGameController.SharedInstance;
			// A destroyed grenade has been removed from the engine's list, so Find returns null
			// and the grenade shows as gone.
			return shown + "grenade " + (grenade == null ? "gone" : grenade.transform.position.ToString ())
				+ " countdown " + game.grenadBlastCount + (game.showBombTexture ? " shown" : " hidden") + " health " + Salman.SharedInstance.salmanHealth
				+ " play " + game.inGameState + " camera " + GameObject.Find ("Main Camera").transform.position
				+ " blasts " + Object.FindObjectsOfType (typeof(AutoDestroyController)).Length;
		// This branch serves "levels", the only other name that Build accepts.
		default:
			return shown + "smoothValue " + SwipeControl.SharedInstance.smoothValue.ToString ("F2")
				+ string.Concat ((Object.FindObjectOfType (typeof(SwipeManager)) as SwipeManager).obj.Select (o => " " + o.gameObject.name + " x " + o.position.x.ToString ("F2") + " height " + o.position.y.ToString ("F2")));
		}
	}

	// The clip that the source is playing, or nothing
	public static string Playing (AudioSource source)
	{
		// isPlaying is checked first, so clip is read only while it is playing.
		return source.isPlaying ? source.clip.name : "nothing";
	}
}
