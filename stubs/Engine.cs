// Stand-in for the engine's run time: the host (the example) registers the scenes, feeds input and steps frames.
// Each frame: physics, mouse messages, Update, coroutines, OnGUI, then destroys and a pending level load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static float step = 0.02f;
		public static bool quit;
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>();
		public static readonly List<string> drawn = new List<string>();
		public static readonly List<(string style, Rect rect)> buttons = new List<(string, Rect)>();
		public static string typed;
		internal static float time;
		internal static string next;
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject hover, pressed;
		static readonly List<string> lines = new List<string>();
		static readonly Dictionary<string, int> counts = new Dictionary<string, int>();

		public static void Load(string name)
		{
			objects.Clear();
			coroutines.Clear();
			touching.Clear();
			awoken.Clear();
			started.Clear();
			hover = pressed = null;
			scenes.First(s => s.name == name).build();
			Print("level loaded: " + name);
			foreach (var b in Scripts())
				Wake(b, false);
		}

		// Sets the pointer for one frame (a touch also moves the mouse and presses Fire1), then runs that frame.
		public static void Pointer(Vector3 at, TouchPhase phase, bool touch)
		{
			Input.mousePosition = at;
			Input.down = phase == TouchPhase.Began;
			Input.held = phase != TouchPhase.Ended;
			Input.up = phase == TouchPhase.Ended;
			if (touch)
				Input.touchList.Add(new Touch { phase = phase, position = new Vector2(at.x, at.y) });
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.keyDown = key;
			Frame();
			Input.keyUp = key;
			Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			if (Time.deltaTime > 0)
				Simulate();
			Mouse();
			foreach (var b in Scripts())
				if (b.gameObject.active)
				{
					Wake(b);
					Call(b, "Update");
				}
			foreach (var c in coroutines.ToArray())
				if (time >= c.wake && !c.Resume())
					coroutines.Remove(c);
			drawn.Clear();
			buttons.Clear();
			foreach (var b in Scripts())
				if (b.gameObject.active)
				{
					Wake(b);
					GUI.offset = new Vector2();
					GUI.angle = 0;
					Call(b, "OnGUI");
				}
			foreach (var o in destroyed)
				if (o is GameObject g)
					objects.Remove(g);
				else
					((Component)o).gameObject.components.Remove((Component)o);
			destroyed.Clear();
			Input.down = Input.up = false;
			Input.keyDown = Input.keyUp = null;
			Input.touchList.Clear();
			typed = null;
			if (next != null)
			{
				var name = next;
				next = null;
				Load(name);
			}
		}

		// Awake once, then Start once before the script's first Update or OnGUI.
		internal static void Wake(MonoBehaviour b, bool start = true)
		{
			if (awoken.Add(b))
				Call(b, "Awake");
			if (start && started.Add(b))
				Call(b, "Start");
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// Calls the named method on every script of the object, as SendMessage and the engine's messages do.
		internal static bool Call(GameObject o, string method, object arg = null)
		{
			var found = false;
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
				found |= Call(b, method, arg);
			return found;
		}

		static bool Call(MonoBehaviour b, string method, object arg = null)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
				return false;
			m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
			return true;
		}

		static void Simulate()
		{
			var bodies = objects.Where(o => o.active && o.rigidbody != null).Select(o => o.rigidbody).ToList();
			foreach (var r in bodies)
			{
				r.velocity = r.velocity + r.force * (step / r.mass);
				r.force = Vector3.zero;
				r.transform.position = r.transform.position + r.velocity * Time.deltaTime;
			}
			var colliders = Colliders();
			foreach (var r in bodies)
			{
				var a = r.GetComponent<Collider>();
				if (a == null || r.velocity.magnitude == 0)
					continue;
				foreach (var b in colliders.Where(c => c != a))
					if (!a.Overlaps(b))
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
						Meet(a, b);
			}
		}

		// OnTriggerEnter where either box is a trigger, else OnCollisionEnter, on both objects.
		static void Meet(Collider a, Collider b)
		{
			if (a.isTrigger || b.isTrigger)
			{
				Call(a.gameObject, "OnTriggerEnter", b);
				Call(b.gameObject, "OnTriggerEnter", a);
			}
			else
			{
				Call(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
				Call(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
			}
		}

		internal static List<Collider> Colliders()
		{
			return objects.Where(o => o.active && o.GetComponent<Collider>() != null).Select(o => o.GetComponent<Collider>()).ToList();
		}

		// OnMouseEnter and OnMouseExit as the pointer moves, OnMouseUp to the object the button went down on.
		static void Mouse()
		{
			var under = Under(Input.mousePosition);
			if (under != hover)
			{
				if (hover != null)
					Call(hover, "OnMouseExit");
				hover = under;
				if (under != null)
					Call(under, "OnMouseEnter");
			}
			if (Input.down)
				pressed = under;
			if (Input.up && pressed != null)
				Call(pressed, "OnMouseUp");
		}

		// The GUITexture that holds the point, else the collider that the main camera's ray hits.
		static GameObject Under(Vector3 at)
		{
			var gui = objects.LastOrDefault(o => o.active && o.GetComponent<GUITexture>() != null && o.GetComponent<GUITexture>().HitTest(at));
			RaycastHit hit;
			if (gui != null || Camera.main == null)
				return gui;
			var ray = Camera.main.ScreenPointToRay(at);
			return Physics.Raycast(ray.origin, ray.direction, out hit) ? hit.collider.gameObject : null;
		}

		// Prints a line; repeats of a line before the next Flush print once, with their count.
		internal static void Print(string line)
		{
			int n;
			counts.TryGetValue(line, out n);
			if (n == 0)
				lines.Add(line);
			counts[line] = n + 1;
		}

		public static void Flush()
		{
			foreach (var line in lines)
				Console.WriteLine(counts[line] > 1 ? line + " (x" + counts[line] + ")" : line);
			lines.Clear();
			counts.Clear();
		}
	}
}
