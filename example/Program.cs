// The start: plays Unity's part for the game. Builds the scenes, opens MAIN_menu, reads one command a line on
// standard input, runs the frames that it takes and prints what the game logs and what the engine does.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	const string Usage = "commands: click X Y | click NAME | touch X Y | touch NAME | swipe X1 Y1 X2 Y2 | key Escape | type TEXT | wait SECONDS | show NAME | gui | prefs";

	public static void Main(string[] args)
	{
		// Any argument equal to "Android" picks the Android platform; otherwise the run plays as
		// LinuxPlayer.
		Start(args.Contains("Android") ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer);
		string line;
		// The loop ends at the end of input, or once a frame has set the engine's quit flag.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start(RuntimePlatform platform)
	{
		Application.platform = platform;
		// Resetting prefs, quit and time scale lets Start begin a fresh run again; scenes must be
		// registered before Load looks one up by name.
		Engine.prefs.Clear();
		Engine.quit = false;
		Time.timeScale = 1;
		Scenes.Register();
		Engine.Load("MAIN_menu");
		// One frame runs the menu's first Update and OnGUI, and Flush prints what they logged.
		Engine.Frame();
		Engine.Flush();
	}

	public static void Run(string command)
	{
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var rest = string.Join(" ", words.Skip(1));
		// A word that is not a number becomes NaN, so every word keeps its place and the cases
		// below can reject it.
		var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
		switch (words.FirstOrDefault())
		{
			case "click":
			case "touch":
				// Adding the two numbers catches a NaN in either; otherwise the whole rest is a
				// name, so "click 10 x" looks up "10 x".
				var at = numbers.Length == 2 && !float.IsNaN(numbers[0] + numbers[1]) ? new Vector3(numbers[0], numbers[1], 0) : Locate(rest);
				if (at == null)
				{
					Console.WriteLine("nothing named " + rest + " is on the screen");
					break;
				}
				Engine.Pointer(at.Value, TouchPhase.Began, words[0] == "touch");
				Engine.Pointer(at.Value, TouchPhase.Ended, words[0] == "touch");
				break;
			case "swipe" when numbers.Length == 4 && !numbers.Any(float.IsNaN):
				Vector3 from = new Vector3(numbers[0], numbers[1], 0), to = new Vector3(numbers[2], numbers[3], 0);
				Engine.Pointer(from, TouchPhase.Began, true);
				// Four Moved steps at fifths of the way: from (0, 0) to (100, 0) they fall at x
				// 20, 40, 60 and 80.
				for (var i = 1; i < 5; i++)
					Engine.Pointer(from + (to - from) * (i / 5f), TouchPhase.Moved, true);
				Engine.Pointer(to, TouchPhase.Ended, true);
				break;
			case "key" when Enum.TryParse<KeyCode>(rest, out var key):
				Engine.Key(key);
				break;
			case "type":
				Engine.typed = rest;
				Engine.Frame();
				break;
			case "wait" when numbers.Length == 1 && numbers[0] >= 0:
				// Seconds become whole frames: "wait 1" with a step of 0.02 runs 50 frames.
				for (var i = Math.Round(numbers[0] / Engine.step); i > 0; i--)
					Engine.Frame();
				break;
			case "show":
				foreach (var o in Engine.objects.Where(o => o.name == rest))
					Console.WriteLine(o.name + (o.active ? "" : " (inactive)") + " tag " + o.tag + string.Concat(o.GetComponents<Component>().Select(c => "\n  " + c)));
				break;
			case "gui":
				// A frame runs first because each frame clears what was drawn and refills it in
				// OnGUI.
				Engine.Frame();
				foreach (var o in Engine.objects.Where(o => o.active && o.GetComponent<GUITexture>() != null))
					Console.WriteLine(o.name + ": " + o.GetComponent<GUITexture>());
				Engine.drawn.ForEach(Console.WriteLine);
				break;
			case "prefs":
				foreach (var p in Engine.prefs)
					Console.WriteLine(p.Key + " = " + p.Value.ToString().Replace("\n", "\\n"));
				break;
			// A swipe, key or wait whose arguments fail its guard also lands here.
			default:
				Console.WriteLine(Usage);
				break;
		}
		Engine.Flush();
	}

	// The middle of a GUITexture, of a box as the main camera sees it, or of a button that the last frame drew.
	static Vector3? Locate(string name)
	{
		// If several active objects share the name, the last one in the engine's list wins.
		var o = Engine.objects.LastOrDefault(g => g.active && g.name == name);
		if (o != null && o.GetComponent<GUITexture>() != null)
			return o.GetComponent<GUITexture>().pixelInset.center;
		if (o != null && o.GetComponent<Collider>() != null && Camera.main != null)
			return Camera.main.WorldToScreenPoint(o.transform.position);
		var button = Engine.buttons.FirstOrDefault(b => b.style == name);
		// Button rects are top-left based while pointer input is bottom-left based, so y is
		// flipped by the screen height; with no match the default tuple has a null style.
		return button.style == null ? (Vector3?)null : new Vector3(button.rect.center.x, Screen.height - button.rect.center.y, 0);
	}
}
