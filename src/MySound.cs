using UnityEngine;

/// <summary>
/// Plays the game's sound clips, each loaded from SOUNDS/ under its SOUND_CLIP name.
/// </summary>
public class MySound {

	// Plays from a new AudioSource where the transform stands, so the sound outlives the object
	// that made it; a clip that does not loop takes its source away when done
	public static void playSound (SOUND_CLIP clip, Transform at, bool loop)
	{
		GameObject sound = new GameObject (clip.ToString ());
		sound.transform.position = at.position;
		AudioSource source = sound.AddComponent<AudioSource> ();
		source.clip = Resources.Load ("SOUNDS/" + clip) as AudioClip;
		source.loop = loop;
		source.Play ();
		if (!loop)
			Object.Destroy (sound, source.clip.length);
	}
}
