/*
 * Lays out a row of level objects that slide sideways and rise according to the swipe value of
 * SwipeControl, which Start configures once before use.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {
	
	public Rect rectManager;
	
	public float maxXPos = 115.0f;
	public float minXPos = 0.0f;

	private float xDist;
	private float xDistFactor;
	private float swipeSmoothFactor = 1.0f;
	private float rememberYPos;
	
	public Transform[] obj=new Transform[0];
	
	// Use this for initialization
	void Start () {
		xDist = maxXPos-minXPos;
		xDistFactor = 1/xDist;
		
		SwipeControl.SharedInstance.skipAutoSetup = true;
		SwipeControl.SharedInstance.clickEdgeToSwitch = false;
		SwipeControl.SharedInstance.SetMouseRect(ScaleRect.scaledRect(rectManager.x, rectManager.y, rectManager.width, rectManager.height));
		// maxValue is the last level index, so the swipe value runs from 0 to NumberOfLevel-1.
		SwipeControl.SharedInstance.maxValue = (SwipeControl.SharedInstance.NumberOfLevel-1);
		SwipeControl.SharedInstance.partWidth = (960/SwipeControl.SharedInstance.maxValue);
		SwipeControl.SharedInstance.Setup();
		
		swipeSmoothFactor = 1.0f/SwipeControl.SharedInstance.maxValue;
		rememberYPos = obj[0].position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// obj needs at least NumberOfLevel entries.
		for(int i=0; i<SwipeControl.SharedInstance.NumberOfLevel; i++)
		{
			// x equals minXPos + (i - smoothValue) * xDist / maxValue: with 6 levels, maxXPos 115
			// and smoothValue 2, object 2 sits at 0 and object 3 at 23.
			obj[i].position = new Vector3(minXPos+(i*(xDist*swipeSmoothFactor))-(SwipeControl.SharedInstance.smoothValue*swipeSmoothFactor*xDist) ,obj[i].position.y ,obj[i].position.z);
			// Height is 1 for the object at smoothValue and falls linearly to 0 one step away.
			obj[i].position = new Vector3(obj[i].position.x, (1*(1-Mathf.Clamp(Mathf.Abs(i-SwipeControl.SharedInstance.smoothValue), 0, 1))), obj[i].position.z);
		}
	}
}
