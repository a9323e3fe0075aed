// Stand-in for the game engine's immediate-mode GUI (UnityEngine.GUI): an input pass answers a click
// on the first button that holds it, and a repaint pass records what is drawn. Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public Font font;

		public static GUIStyle none {
			get { return new GUIStyle { name = "none" }; }
		}
	}

	/// <summary>
	/// One thing the last repaint pass drew, with its rect on the screen.
	/// </summary>
	public class Drawn
	{
		public string kind;
		public string name;
		public string background;
		public string text;
		public Rect rect;

		public override string ToString()
		{
			string s = kind + " " + name;
			if (background != null)
				s += " [" + background + "]";
			if (!string.IsNullOrEmpty(text))
				s += " \"" + text + "\"";
			return s + " at " + rect;
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;
		internal static bool repaint;
		internal static Vector2? click;
		internal static List<Vector2> groups = new List<Vector2>();
		internal static List<Drawn> drawing = new List<Drawn>();

		/// <summary>
		/// The rect in screen pixels, through the open groups and the matrix.
		/// </summary>
		static Rect ToScreen(Rect r)
		{
			foreach (Vector2 g in groups) {
				r.x += g.x;
				r.y += g.y;
			}
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + r.width, r.y + r.height, 0));
			return new Rect(System.Math.Min(a.x, b.x), System.Math.Min(a.y, b.y), System.Math.Abs(b.x - a.x), System.Math.Abs(b.y - a.y));
		}

		static void Record(string kind, string name, Texture2D background, string text, Rect position)
		{
			if (repaint)
				drawing.Add(new Drawn { kind = kind, name = name, background = background == null ? null : background.name, text = text, rect = ToScreen(position) });
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("button", style.name, style.normal.background, text, position);
			if (repaint || click == null || !ToScreen(position).Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("texture", image == null ? "(none)" : image.name, null, null, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("label", style.name, null, text, position);
		}

		public static void Box(Rect position, string text)
		{
			Record("box", "box", null, text, position);
		}

		public static void BeginGroup(Rect position)
		{
			groups.Add(new Vector2(position.x, position.y));
		}

		public static void EndGroup()
		{
			groups.RemoveAt(groups.Count - 1);
		}
	}
}
