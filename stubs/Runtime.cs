// Stand-in for Unity's input, time, screen, application, PlayerPrefs and Debug: only what src/ calls.
// Input holds what the host set for the current frame; PlayerPrefs are kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended }

	public enum KeyCode { Escape }

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static bool down, held, up;
		internal static KeyCode? keyDown, keyUp;
		internal static readonly List<Touch> touchList = new List<Touch>();

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }

		/// <summary>
		/// Only "Fire1" is known here and any other button name gives false, where Unity reports an
		/// error for a name missing from its input settings.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && down; }
		public static bool GetButton(string buttonName) { return buttonName == "Fire1" && held; }
		public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && up; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800 here, unlike Unity, which gives the current screen size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }

		public static void LoadLevel(int index)
		{
			Engine.next = Engine.scenes[index].name;
		}

		public static void LoadLevel(string name)
		{
			Engine.next = name;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url: " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		public static int GetInt(string key)
		{
			object value;
			return Engine.prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Engine.prefs[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Engine.prefs.ContainsKey(key);
		}

		public static string GetString(string key, string defaultValue)
		{
			object value;
			return Engine.prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Engine.prefs[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}
	}
}
