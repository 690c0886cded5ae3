// Stand-in for the Unity engine, not the engine: immediate-mode GUI whose renderer only keeps what
// was drawn (Engine.drawn), and whose buttons answer the host's mouse.
namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix;

		// True when this frame's mouse release falls inside the rect, mapped through matrix.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Draw (position, text, style);
			// Input counts from the bottom left, GUI rects from the top left.
			return Input.GetMouseButtonUp (0) && onScreen.Contains (new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}

		public static void Label (Rect position, string text, GUIStyle style) => Draw (position, text, style);

		static Rect Draw (Rect r, string text, GUIStyle style)
		{
			Rect onScreen = new Rect (matrix.move.x + r.x * matrix.scale.x, matrix.move.y + r.y * matrix.scale.y, r.width * matrix.scale.x, r.height * matrix.scale.y);
			Engine.drawn.Add ((onScreen, text, style.normal.background?.name));
			return onScreen;
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public enum FontStyle { Normal, Bold }
}
