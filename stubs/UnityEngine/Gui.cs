// Stand-in for the Unity engine (not Unity itself): GUI elements and the immediate-mode GUI, drawn
// into a list of what the screen shows rather than onto a display.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		/// <summary>Covers a rect centred on the position, as large as the scale, both in viewport units.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 centre = transform.position, size = transform.localScale;
			return System.Math.Abs(screenPosition.x - centre.x * Screen.width) <= size.x * Screen.width / 2
				&& System.Math.Abs(screenPosition.y - centre.y * Screen.height) <= size.y * Screen.height / 2;
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUIStyle { }

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		internal static readonly Stack<Vector2> groups = new Stack<Vector2>();
		/// <summary>What the last OnGUI pass drew, with rects in tap pixels (from the bottom-left).</summary>
		public static readonly List<string> drawn = new List<string>();

		static Rect Draw(string what, Rect position)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			Rect screen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			drawn.Add(what + " x " + screen.x + ".." + (screen.x + screen.width) + ", y "
				+ (Screen.height - screen.y - screen.height) + ".." + (Screen.height - screen.y));
			return screen;
		}

		/// <summary>True where the touch that ends in this frame lies in the rect (GUI rects count from the top-left).</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect screen = Draw("button", position);
			foreach (Touch touch in Input.touches)
				if (touch.phase == TouchPhase.Ended && screen.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
					return true;
			return false;
		}

		public static void DrawTexture(Rect position, Texture image) { Draw("texture " + image, position); }

		public static void Box(Rect position, Texture image) { Draw("box " + image, position); }

		public static void BeginGroup(Rect position)
		{
			Rect screen = Draw("group", position);
			groups.Push(new Vector2(screen.x, screen.y));
		}

		public static void EndGroup() { groups.Pop(); }
	}
}
