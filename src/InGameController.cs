using UnityEngine;

/// <summary>
/// Runs play in a level: its state, and the countdown of a grenade that has landed.
/// </summary>
public class InGameController : MonoBehaviour {

	public GUIStyle style;
	public INGAME_STATES inGameState = INGAME_STATES.GAMEPLAY;
	// Set by GrenadeEnemy: the seconds left to the blast, shown while showBombTexture is set
	public int grenadBlastCount = 0;
	public bool showBombTexture = false;

	private static InGameController _instance;

	//shared Instance
	public static InGameController SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(InGameController)) as InGameController;
			}
			
			return _instance;
		}
	}

	// Ends play once the hero's health is gone
	public void checkGameStatus ()
	{
		if (Salman.SharedInstance.salmanHealth <= 0)
			inGameState = INGAME_STATES.GAMEFINISHED;
	}

	void OnGUI ()
	{
		if (showBombTexture)
			GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height / 2 - 50, 100, 100), "" + grenadBlastCount, style);
	}
}
