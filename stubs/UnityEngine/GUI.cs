// Stand-in for the Unity engine's immediate-mode GUI: each call is kept in the list of what the
// last GUI pass drew, a button answers a click from the host, a text field takes typed text.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
	}

	/// <summary>One GUI call: its kind, rect, text, and the skin's or the texture's name.</summary>
	public class Drawn
	{
		public string kind;
		public Rect rect;
		public string text;
		public string name;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class GUI
	{
		static GUISkin current;
		static GUISkin defaultSkin = new GUISkin { name = "" };

		/// <summary>What the last GUI pass drew, in order.</summary>
		public static List<Drawn> Drawn = new List<Drawn>();

		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		public static bool Button(Rect position, string text)
		{
			Draw("button", position, text, skin.name);
			if (Engine.click == null || !position.Contains(Engine.click.Value)) return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Draw("label", position, text, skin.name);
		}

		public static void Box(Rect position, string text)
		{
			Draw("box", position, text, skin.name);
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Draw("texture", position, null, image.name);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Engine.typed != null)
			{
				text = Engine.typed.Length > maxLength ? Engine.typed.Substring(0, maxLength) : Engine.typed;
				Engine.typed = null;
			}
			Draw("textfield", position, text, skin.name);
			return text;
		}

		static void Draw(string kind, Rect rect, string text, string name)
		{
			Drawn.Add(new Drawn { kind = kind, rect = rect, text = text, name = name });
		}
	}
}
