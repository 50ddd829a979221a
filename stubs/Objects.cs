// Stand-in for Unity's objects, components and scripts: only what src/ and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, so passing a component throws an invalid cast,
			// whereas Unity also clones a component's whole object.
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, self = from.self };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Children are not cloned and components are shallow copies, so references they hold
			// still point at the original's objects; Unity clones the child hierarchy and remaps
			// such references.
			foreach (var c in from.components.Where(c => !(c is Transform)))
				copy.Add(c.Copy());
			copy.rigidbody?.Sleep();
			foreach (var b in copy.components.OfType<MonoBehaviour>())
				Engine.Wake(b, false);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool self = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active
		{
			get { return self && (transform.parent == null || transform.parent.gameObject.active); }
			set { self = value; }
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage(string methodName)
		{
			if (!Engine.Call(this, methodName))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			var path = name.Split('/');
			return Engine.objects.FirstOrDefault(o => o.active && At(o.transform, path, path.Length - 1));
		}

		static bool At(Transform t, string[] path, int i)
		{
			return t != null && t.name == path[i] && (i == 0 || At(t.parent, path, i - 1));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public override string ToString()
		{
			return "position " + position + " rotation " + rotation.eulerAngles;
		}
	}

	public class MonoBehaviour : Component
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { routine = routine };
			if (c.Resume())
				Engine.coroutines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public override string ToString()
		{
			return GetType().Name + string.Concat(GetType().GetFields().Where(f => !f.IsStatic && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string)))
				.Select(f => " " + f.Name + "=" + f.GetValue(this)));
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal float wake;

		internal bool Resume()
		{
			if (!routine.MoveNext())
				return false;
			var wait = routine.Current as WaitForSeconds;
			wake = Engine.time + (wait == null ? 0 : wait.seconds);
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
