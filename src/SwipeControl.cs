using UnityEngine;

/// <summary>
/// Swipes through the levels: a drag across the mouse rect picks the level, and smoothValue
/// eases toward it.
/// </summary>
public class SwipeControl : MonoBehaviour {

	public int NumberOfLevel = 1;
	public bool skipAutoSetup = false;
	public bool clickEdgeToSwitch;
	public float maxValue = 0;
	// Drag in pixels for one level
	public float partWidth = 1;
	// The level shown
	public float smoothValue = 0;

	private float currentValue = 0;
	private Rect mouseRect;
	private bool dragging = false;
	private float dragStartX, dragStartValue;

	private static SwipeControl _instance;

	//shared Instance
	public static SwipeControl SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(SwipeControl)) as SwipeControl;
			}
			
			return _instance;
		}
	}

	void Start ()
	{
		if (!skipAutoSetup)
			Setup ();
	}

	// The screen area that takes swipes, a GUI rect counted from the top left
	public void SetMouseRect (Rect rect)
	{
		mouseRect = rect;
	}

	// Starts at the first level
	public void Setup ()
	{
		currentValue = 0;
		smoothValue = 0;
	}

	void Update ()
	{
		// Input counts from the bottom left
		Vector3 mouse = new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
		if (Input.GetMouseButtonDown (0) && mouseRect.Contains (mouse)) {
			dragging = true;
			dragStartX = mouse.x;
			dragStartValue = currentValue;
		}
		
		if (dragging) {
			// Dragging left goes to the next level
			currentValue = Mathf.Clamp (dragStartValue + (dragStartX - mouse.x) / partWidth, 0, maxValue);
			
			// Settles on a whole level when released
			if (Input.GetMouseButtonUp (0)) {
				currentValue = Mathf.Round (currentValue);
				dragging = false;
			}
		}
		
		smoothValue = Mathf.Lerp (smoothValue, currentValue, Time.deltaTime * 10.0f);
	}
}
