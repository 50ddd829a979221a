// Stand-in for Unity's sound, pictures, animation, camera and plain physics: only what src/ and the example call.
// Textures, clips and materials are named placeholders; sounds and animations print what they play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material;

		public override string ToString()
		{
			return "Renderer material " + material?.name + " texture " + material?.mainTexture?.name;
		}
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// This tests the point against pixelInset alone, while Unity's GUITexture also places the
		/// rect by the object's transform position.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}

		public override string ToString()
		{
			return "GUITexture " + texture?.name + " at " + pixelInset;
		}
	}

	public class GUIText : Component { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.Print("sound: " + name + " plays " + clip?.name);
		}

		public void Stop()
		{
			if (isPlaying)
				Engine.Print("sound: " + name + " stops " + clip?.name);
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Print("sound: " + name + " plays " + clip?.name + " once");
		}

		public override string ToString()
		{
			return "AudioSource " + clip?.name + (isPlaying ? " playing" : "");
		}
	}

	// Holds named clips, each with its length in seconds; a clip plays for that long.
	public class Animation : Component
	{
		readonly Dictionary<string, float> clips = new Dictionary<string, float>();
		string playing;
		float end;

		public void AddClip(string name, float length)
		{
			clips[name] = length;
		}

		public bool Play(string animation)
		{
			if (!clips.ContainsKey(animation))
				return false;
			playing = animation;
			end = Engine.time + clips[animation];
			Engine.Print("animation: " + name + " plays " + animation);
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name && Engine.time < end;
		}

		public override string ToString()
		{
			return "Animation" + (IsPlaying(playing) ? " playing " + playing : "");
		}
	}

	// An orthographic camera looking along +z.
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				var o = Engine.objects.Find(g => g.active && g.tag == "MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// This camera is always orthographic and faces +z whatever its rotation; Unity's Camera
		/// follows its rotation and projection settings.
		/// </summary>
		float scale { get { return 2 * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * scale, Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var d = (position - transform.position) * (1 / scale);
			return new Vector3(d.x + Screen.width / 2f, d.y + Screen.height / 2f, d.z);
		}
	}

	/// <summary>
	/// This body has no gravity, unlike Unity's Rigidbody, which falls by default.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		internal Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		public void Sleep()
		{
			velocity = force = Vector3.zero;
		}

		public override string ToString()
		{
			return "Rigidbody velocity " + velocity;
		}
	}

	// A box of the given size around its object.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		Vector3 min { get { return transform.position - size * 0.5f; } }
		Vector3 max { get { return transform.position + size * 0.5f; } }

		internal bool Overlaps(Collider c)
		{
			return min.x <= c.max.x && max.x >= c.min.x && min.y <= c.max.y && max.y >= c.min.y && min.z <= c.max.z && max.z >= c.min.z;
		}

		// Where the ray enters the box, if it does: the distance along the ray.
		internal float? Enter(Vector3 origin, Vector3 direction)
		{
			float near = 0, far = float.MaxValue;
			for (var i = 0; i < 3; i++)
			{
				if (direction[i] == 0)
				{
					if (origin[i] < min[i] || origin[i] > max[i])
						return null;
					continue;
				}
				float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far ? near : (float?)null;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		// The nearest box that the ray enters, and the point where it enters.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			var best = float.MaxValue;
			foreach (var c in Engine.Colliders())
			{
				var t = c.Enter(origin, direction);
				if (t < best)
				{
					best = t.Value;
					hitInfo = new RaycastHit { point = origin + direction * best, collider = c };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
