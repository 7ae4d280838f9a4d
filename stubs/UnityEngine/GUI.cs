// Stand-in for Unity's immediate-mode GUI (not Unity itself): one pass a frame. Nothing is
// rendered; each item drawn is written to Host.Drawn in screen pixels, after GUI.matrix, and a
// click from Host.Click hits the first button drawn under it.
using System;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class GUIStyle
	{
		public string name = "";
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;
		public static Color color = new Color(1, 1, 1, 1);

		/// <summary>Each OnGUI call starts with these afresh.</summary>
		internal static void Begin()
		{
			matrix = Matrix4x4.identity;
			skin = null;
			color = new Color(1, 1, 1, 1);
		}

		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add("label \"" + (text ?? "").Replace("\n", "\\n") + "\" " + Name(style) + " " + Text(ToScreen(position)));
		}

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Press("button \"" + text + "\" " + Name(style), position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Press("button " + (image ? image.name : "") + " " + Name(style), position); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0)
		{
			if (!image) { Host.Note("DrawTexture: texture is null"); return; }
			Host.Drawn.Add("texture " + image.name + " " + Text(ToScreen(position)) + (color.a < 1 ? " alpha " + Num(color.a) : ""));
		}

		/// <summary>A click on the slider sets the value from the click's place along it.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect r = ToScreen(position);
			if (Hit(r)) value = leftValue + Math.Max(0, Math.Min(1, (Host.click.Value.x - r.x) / r.width)) * (rightValue - leftValue);
			Host.Drawn.Add("slider " + Num(value) + " " + Text(r));
			return value;
		}

		static bool Press(string item, Rect position)
		{
			Rect r = ToScreen(position);
			Host.Drawn.Add(item + " " + Text(r));
			return Hit(r);
		}

		static bool Hit(Rect r)
		{
			if (Host.click == null || Host.clickUsed || !r.Contains(Host.click.Value)) return false;
			return Host.clickUsed = true;
		}

		static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(r.x + r.width, r.y + r.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static string Name(GUIStyle style) { return "[" + (style == null ? "" : style.name) + "]"; }
		static string Num(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }
		static string Text(Rect r) { return "(" + Num(r.x) + ", " + Num(r.y) + ", " + Num(r.width) + ", " + Num(r.height) + ")"; }
	}
}
