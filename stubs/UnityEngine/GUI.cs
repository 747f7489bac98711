// Engine stand-in: the immediate-mode GUI. Nothing is drawn; each call of the frame is recorded for
// the host to print, and a button is pressed by a touch that begins inside it in that frame.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		static readonly List<string> calls = new List<string>();
		static bool tapTaken;

		/// <summary>The GUI calls of the last frame, as lines.</summary>
		public static IList<string> Calls { get { return calls.AsReadOnly(); } }

		internal static void Reset() { BeginFrame(); }

		internal static void BeginFrame()
		{
			calls.Clear();
			color = Color.white;
			tapTaken = false;
			GUILayout.Reset();
		}

		/// <summary>A number as the host prints it: at most two decimals.</summary>
		public static string Format(float f) { return Math.Round(f, 2).ToString(CultureInfo.InvariantCulture); }

		internal static void Record(string what, Rect r)
		{
			string line = what + " " + Format(r.x) + " " + Format(r.y) + " " + Format(r.width) + " " + Format(r.height);
			if (color.r != 1 || color.g != 1 || color.b != 1 || color.a != 1)
				line += " color " + Format(color.r) + " " + Format(color.g) + " " + Format(color.b) + " " + Format(color.a);
			AddLine(line);
		}

		internal static void AddLine(string line) { calls.Add(line); }

		internal static bool Pressed(Rect r)
		{
			if (tapTaken) return false;
			foreach (Touch touch in Input.touches)
				if (touch.phase == TouchPhase.Began && r.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
					return tapTaken = true;
			return false;
		}

		static string Name(Texture texture) { return texture == null ? "none" : texture.name; }

		public static void DrawTexture(Rect position, Texture image) { Record("draw " + Name(image), position); }

		public static bool Button(Rect position, Texture image)
		{
			Record("button " + Name(image), position);
			return Pressed(position);
		}
	}

	/// <summary>Stacks its controls in rows from the top left; a horizontal group puts them side by
	/// side. A character is 7 pixels wide and a line 20 high.</summary>
	public static class GUILayout
	{
		static float x, y, rowHeight;
		static bool horizontal;

		internal static void Reset() { x = y = rowHeight = 0; horizontal = false; }

		static Rect Place(string text)
		{
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines) longest = Math.Max(longest, line.Length);
			Rect r = new Rect(x, y, longest * 7 + 8, lines.Length * 20);
			if (horizontal)
			{
				x += r.width;
				rowHeight = Math.Max(rowHeight, r.height);
			}
			else y += r.height;
			return r;
		}

		public static void Label(string text)
		{
			Place(text);
			GUI.AddLine("label " + text.Replace('\n', ' '));
		}

		public static bool Button(string text)
		{
			Rect r = Place(text);
			GUI.Record("button " + text, r);
			return GUI.Pressed(r);
		}

		public static void BeginHorizontal()
		{
			horizontal = true;
			rowHeight = 0;
		}

		public static void EndHorizontal()
		{
			horizontal = false;
			x = 0;
			y += rowHeight;
		}
	}
}
