using UnityEngine;

/// <summary>
/// The hero, on "Hritik": his health, which pickups raise and blasts lower.
/// </summary>
public class Salman : MonoBehaviour {

	public float salmanHealth;

	private static Salman _instance;

	//shared Instance
	public static Salman SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(Salman)) as Salman;
			}
			
			return _instance;
		}
	}
}
