using UnityEngine;

/// <summary>
/// Scales a rect laid out on the 960x640 design canvas to the screen.
/// </summary>
public class ScaleRect {

	public static Rect scaledRect (float x, float y, float width, float height)
	{
		float scaleX = Screen.width / 960.0f;
		float scaleY = Screen.height / 640.0f;
		return new Rect (x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
