// Stand-in for the Unity engine: the immediate-mode GUI, which records what each frame drew
// instead of rendering it, and takes a click that the host sets.
using System.Collections.Generic;

namespace UnityEngine {

	public static class GUI {
		static GUISkin defaultSkin = new GUISkin ();
		static GUISkin current = defaultSkin;
		/// <summary>
		/// Recorded order ignores depth here; in Unity a lower depth draws in front.
		/// </summary>
		public static int depth;
		public static List<(string kind, Rect rect, string text)> drawn = new List<(string kind, Rect rect, string text)> ();
		public static Vector2? click; //taken by the first Button that holds it in the next OnGUI pass

		//null gives the default skin
		public static GUISkin skin {
			get { return current; }
			set { current = value ?? defaultSkin; }
		}

		public static bool Button (Rect position, Texture image) {
			return Button (position, Name (image));
		}

		public static bool Button (Rect position, string text) {
			drawn.Add (("Button", position, text));
			bool pressed = click.HasValue && position.Contains (click.Value);
			if (pressed)
				click = null;
			return pressed;
		}

		public static void Label (Rect position, string text) {
			drawn.Add (("Label", position, text));
		}

		public static string TextField (Rect position, string text) {
			drawn.Add (("TextField", position, text));
			return text;
		}

		public static string TextField (Rect position, string text, GUIStyle style) {
			return TextField (position, text);
		}

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add (("DrawTexture", position, Name (image)));
		}

		static string Name (Texture image) {
			return image ? image.name : null;
		}
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle (), label = new GUIStyle (), textField = new GUIStyle ();
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class Texture : Object {
		public int height;
	}
}
