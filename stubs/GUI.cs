// Stand-in for Unity's immediate GUI: only what src/ calls. Rects are top-left based; what a frame draws is kept for the host.
namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle GetStyle(string styleName)
		{
			return new GUIStyle { name = styleName };
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.angle = angle;
		}
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin standard = new GUISkin();
		internal static Vector2 offset;
		internal static float angle;

		public static GUISkin skin
		{
			get { return current ?? standard; }
			set { current = value; }
		}

		static Rect Place(Rect position)
		{
			return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
		}

		public static void BeginGroup(Rect position)
		{
			offset = new Vector2(position.x, position.y);
		}

		public static void EndGroup()
		{
			offset = new Vector2();
		}

		public static void Label(Rect position, string text)
		{
			Engine.drawn.Add("label \"" + text + "\" at " + Place(position));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.drawn.Add("texture " + image?.name + " at " + Place(position) + (angle != 0 ? " turned " + angle.ToString("F0") : ""));
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image);
		}

		// True in the frame that the button goes up on it; input positions are bottom-left based.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var rect = Place(position);
			Engine.drawn.Add("button " + style?.name + " at " + rect);
			Engine.buttons.Add((style?.name, rect));
			return Input.up && rect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}

		// Gives what the host typed in this frame, cut to the maximum length.
		public static string TextField(Rect position, string text, int maxLength)
		{
			text = Engine.typed ?? text;
			if (text.Length > maxLength)
				text = text.Substring(0, maxLength);
			Engine.drawn.Add("textfield \"" + text + "\" at " + Place(position));
			return text;
		}
	}
}
