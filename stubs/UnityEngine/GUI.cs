// Stand-in for the Unity 4 engine, not Unity: the immediate-mode GUI, which keeps the frame's calls for
// the host to print, with only the members that the game's scripts, the example and the tests call.

namespace UnityEngine {
	public class Texture : Object {
		public int width, height;
	}

	public enum ScaleMode { StretchToFill }

	public class GUIStyle {
		public string name;
		public int fontSize;
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
		public GUIStyle horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
	}

	public class GUIText : Behaviour {}

	/// <summary>Rects are in GUI coordinates, with the origin at the top left.</summary>
	public static class GUI {
		public static GUISkin skin;

		public static void Label(Rect position, string text, GUIStyle style) => Engine.gui.Add("label " + position + " \"" + text.Replace("\n", "\\n") + "\"");

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill) => Engine.gui.Add("texture " + position + " " + (image?.name ?? "null"));

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text == "" ? style.name : text);

		/// <summary>True when the frame's click lies in the button.</summary>
		static bool Button(Rect position, string shown) {
			Engine.gui.Add("button " + position + " " + shown);
			return Input.GetMouseButton(0) && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}
	}
}
