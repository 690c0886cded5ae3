/*
 * Draws the four bike control buttons with textures loaded in Start but ignores their clicks, so
 * it only shows the controls, in the same layout Car_Script uses.
 */
using UnityEngine;

public class CarOnGUI : MonoBehaviour
{

	public GUIStyle back;
	public GUIStyle fwd;
	public GUIStyle jump;
	public GUIStyle slide;

	void Start ()
	{
		back.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Back_R") as Texture2D);
		fwd.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Front_R") as Texture2D);	
		jump.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Jump") as Texture2D);
		slide.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Slide") as Texture2D);		
	}

	void OnGUI ()
	{
		// Scales a 1024x768 layout to the screen: on 2048x1536 every rect doubles, so the forward
		// button lands at 300,1280.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 ((float)Screen.width / 1024, (float)Screen.height / 768, 1)); 
		GUI.Button (new Rect (150, 640, 93, 100), "", fwd);
		GUI.Button (new Rect (40, 640, 93, 100), "", back);
		GUI.Button (new Rect (900, 660, 93, 100), "", slide);
		GUI.Button (new Rect (900, 530, 93, 100), "", jump);
	}
}
