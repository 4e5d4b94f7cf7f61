// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI, player preferences and resources.
// Nothing is drawn: each GUI call is recorded with its on-screen rectangle and what it shows, and a
// button takes the host's click when the click lies in it.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class GuiCall
	{
		public string kind;
		public Rect rect;
		public string image;
		public string text;

		public override string ToString()
		{
			return kind + " " + rect + " " + image + " " + text;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static Vector2 offset;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup()
		{
			offset = groups.Pop();
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("DrawTexture", position, image, "");
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Record("Box", position, style.normal.background, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Record("Button", position, style.normal.background, text);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Record("Button", position, image, "");
		}

		// The first button that holds the click uses it up.
		static bool Record(string kind, Rect position, Texture image, string text)
		{
			Rect onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			Engine.gui.Add(new GuiCall { kind = kind, rect = onScreen, image = image == null ? "" : image.name, text = text });
			if (kind != "Button" || Engine.click == null || !onScreen.Contains(Engine.click.Value))
			{
				return false;
			}
			Engine.click = null;
			return true;
		}
	}

	public class GUISkin
	{
	}

	public enum TextAnchor
	{
		MiddleCenter
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
		}
	}

	// Loads from the Resources folder beside the build output: a sound from .wav, a font from .ttf,
	// else a texture, named after the file.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			string[] found = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(file) + ".*") : new string[0];
			if (found.Length == 0)
			{
				return null;
			}
			string extension = Path.GetExtension(found[0]);
			Object asset = extension == ".wav" ? new AudioClip() : extension == ".ttf" ? (Object)new Font() : new Texture2D();
			asset.name = Path.GetFileNameWithoutExtension(found[0]);
			return asset;
		}
	}
}
