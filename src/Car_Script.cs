/*
 * Drives the player car through static state shared with other scripts. Update raises speedUp
 * about once a second while carSpeed is below 5, and OnGUI consumes it by shifting up a gear and
 * adding 15 to ThirdPersonController.walkSpeed. OnGUI also eases the car toward the lane set by
 * the lane buttons, handles slow and jump, and shows the gear.
 */
using UnityEngine;

public class Car_Script : MonoBehaviour
{
	public GUIStyle back;
	public GUIStyle fwd;
	public GUIStyle jump;
	public GUIStyle slide;
	public GUIStyle style;
	public GUIStyle speedStyle;
	public static bool isGrounded = false;
	public static bool right_prsd = false, left_prsd = false, jump_prsd = false;
	public static bool right = false, left = false;
	public static bool speedUp = false;
		
	/// <summary>
	/// carGroundPos keeps the starting height, currnt_pos is the lane x the car eases toward, and
	/// tempTime marks the start of the current speed-up interval.
	/// </summary>
	public static float carSpeed = 0, carGroundPos = 0;
	public static float newdir = 0, currnt_pos = 0, currnt_pos1 = 0, tempTime = 0;
	public static float speedUpTime = 1;
	public int carDir = 0;
	public int gearShift = 0;
	private AudioClip engine_sound;
	
	
	void Start ()
	{
		//set Text for GUI
		style.normal.textColor = Color.white;
		style.fontSize = 25;
		
		//get cars position 
		carGroundPos = transform.position.y;
		
		//load textures
		Load_Button_Textures ();
		
		//load sounds
		Load_Sound ();
		
		//set Timer 
		tempTime = Time.time;
	}
	
	private static Car_Script _Carinstance;
	
	//shared Instance
	public static Car_Script SharedInstance {
		// Finds and caches the first Car_Script in the scene, searching again only while the cache
		// is null.
		get {
			if (_Carinstance == null) {
				_Carinstance = FindObjectOfType (typeof(Car_Script)) as Car_Script;
			}
			
			return _Carinstance;
		}
	}
	
	//Reload GUI Texture
	void Load_Button_Textures ()
	{
		back.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Back_R") as Texture2D);
		fwd.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Front_R") as Texture2D);	
		jump.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Jump") as Texture2D);
		slide.normal.background = (Resources.Load ("Texture/MiniGame_Bike/GUI_Textures/Slide") as Texture2D);	
		
		speedStyle.normal.textColor = Color.white;
		speedStyle.fontSize = 60;
		speedStyle.fontStyle = FontStyle.Bold;
	}
	
	//Set engine Sound
	void Load_Sound ()
	{
		// Child 0 needs an AudioSource and an Animation; its source later plays the gear-shift
		// effect too.
		transform.GetChild (0).audio.clip = (Resources.Load ("SOUNDS/_BIKE_SOUND/PlayerCar/carstart") as AudioClip);
		transform.GetChild (0).audio.Play ();
	}
	
	void Update ()
	{	
		//Set Speed-up of player
		if (carSpeed < 5) {
			if (speedUpTime > 0) {
				// The cast truncates: 0.5 s after tempTime gives 1, and after 1.01 s gives 0, so
				// the next frame takes the else branch.
				speedUpTime = (int)(2 - (Time.time - tempTime));
			} else {
				speedUpTime = 1;
				speedUp = true;
				tempTime = Time.time;
			}
		}
	}
	
	//GUI FUNCTION
	void OnGUI ()
	{
		//Right turn Set
		if (right_prsd == true) {
			// Moves x a deltaTime*8 fraction of the remaining gap on each OnGUI call, so the move
			// slows near the lane.
			newdir = Mathf.Lerp (transform.position.x, currnt_pos, Time.deltaTime * 8f);
			transform.position = new Vector3 (newdir, transform.position.y, transform.position.z);
			
			// Plays rightToIdle once after the turn cycle ends; each press clears right to re-arm
			// it.
			if (transform.GetChild (0).animation.isPlaying == false && right == false) {
				transform.GetChild (0).animation.Play ("rightToIdle");
				right = true;
			}
		}
		
		//Left turn Set
		if (left_prsd == true) {
			newdir = Mathf.Lerp (transform.position.x, currnt_pos, Time.deltaTime * 8f);
			transform.position = new Vector3 (newdir, transform.position.y, transform.position.z);
			
			if (transform.GetChild (0).animation.isPlaying == false && left == false) {
				transform.GetChild (0).animation.Play ("leftToIdle");
				left = true;
			}
		}
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 ((float)Screen.width / 1024, (float)Screen.height / 768, 1)); 
		
		//Right Button pressed
		if (GUI.Button (new Rect (150, 640, 93, 100), "", fwd)) {
			// Lanes are 4 apart; at x 7 or more the target is left unchanged.
			if (transform.position.x < 7)
				currnt_pos = transform.position.x + 4;
			
			left_prsd = false;
			right_prsd = true;
			
			transform.GetChild (0).animation.Play ("rightTurnCycle");
			
			right = false;
		}
		
		//Left Button pressed
		if (GUI.Button (new Rect (40, 640, 93, 100), "", back)) {
			if (transform.position.x > 1)
				currnt_pos = transform.position.x - 4;
			
			right_prsd = false;
			left_prsd = true;
			
			transform.GetChild (0).animation.Play ("leftTurnCycle");
			
			left = false;
		}
		
		//Speed up
		if (speedUp == true) {
			// Five steps of 15 reach the 75 cap, matching carSpeed's limit of 5; the drive clip
			// name uses the updated carSpeed.
			if (ThirdPersonController.walkSpeed < 75f) {
				if (carSpeed < 5)
					carSpeed++;
				
				ThirdPersonController.walkSpeed += 15f;
				transform.GetChild (0).audio.clip = (Resources.Load ("SOUNDS/_BIKE_SOUND/PlayerCar/gearshift") as AudioClip);
				audio.clip = (Resources.Load ("SOUNDS/_BIKE_SOUND/PlayerCar/gear" + carSpeed + "-drive") as AudioClip);
				
				transform.GetChild (0).audio.Play ();
				audio.Play ();
			}
			
			ThirdPersonController.v = 1f;
			speedUp = false;
		}

		//Slow down
		if (GUI.Button (new Rect (900, 660, 93, 100), "", slide)) {
			// Dropping carSpeed below 5 lets Update resume raising speedUp, so the car shifts back
			// up on its own.
			if (ThirdPersonController.walkSpeed > 0f) {
				if (carSpeed > 0)
					carSpeed--;
				
				ThirdPersonController.walkSpeed -= 15f;
				transform.GetChild (0).audio.clip = (Resources.Load ("SOUNDS/_BIKE_SOUND/PlayerCar/gearshift") as AudioClip);
				audio.clip = (Resources.Load ("SOUNDS/_BIKE_SOUND/PlayerCar/gear" + carSpeed + "-drive") as AudioClip);
				
				transform.GetChild (0).audio.Play ();
				audio.Play ();
			}
		}

		//Jump
		if (GUI.Button (new Rect (900, 530, 93, 100), "", jump)) {
			ThirdPersonController.lastJumpButtonTime = Time.time;
		}
		
		//Check Gear shift position for label
		gearShift = (int)ThirdPersonController.walkSpeed / 15;
		
		//Set Gear Shift Label
		GUI.Label (new Rect (940, 200, 100, 100), "" + gearShift, speedStyle);
		
		//Idle sound when in neutral gear
		switch (gearShift) {
		case 0:
			// In neutral, once the shift effect is silent, this object's source switches to the
			// idle loop and starts if stopped.
			if (transform.GetChild (0).audio.isPlaying == false) {
				audio.clip = (Resources.Load ("SOUNDS/_BIKE_SOUND/PlayerCar/caridle1") as AudioClip);
				
				if (!audio.isPlaying)
					audio.Play ();
			}
			break;
		}
	}
}
