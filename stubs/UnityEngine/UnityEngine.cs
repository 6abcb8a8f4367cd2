// Stand-in for the Unity engine: not the engine, only the members that the scripts, CameraMovement
// and the example call, each doing its plain work. The host (the example) runs Start, frames and
// input; this keeps the objects of the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		/// <summary>Every object created, active or not; the host clears it to build a new scene.</summary>
		public static List<GameObject> scene = new List<GameObject>();

		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>An AudioSource plays when its object is activated and stops when it is deactivated.</summary>
		public void SetActive (bool value)
		{
			if(value != activeSelf)
				foreach(AudioSource source in GetComponents<AudioSource>())
					if(value) source.Play(); else source.Stop();
			activeSelf = value;
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T>().ToArray(); }

		public static GameObject Find (string name) { return scene.Find(o => o.activeSelf && o.name == name); }

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return scene.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Camera : Behaviour { }
	public class Collider : Component { }

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		/// <summary>Turns the forward axis to the target, with no roll.</summary>
		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			if(d.x == 0 && d.y == 0 && d.z == 0)
				return;
			double toDegrees = 180 / Math.PI;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees),
			                            (float)(Math.Atan2(d.x, d.z) * toDegrees), 0);
		}
	}

	public class Object
	{
		/// <summary>Only materials are destroyed here.</summary>
		public static void Destroy (Object obj) { Material.alive.Remove(obj as Material); }
	}

	public class Material : Object
	{
		/// <summary>Materials made and not yet destroyed.</summary>
		public static HashSet<Material> alive = new HashSet<Material>();

		public string name;
		public Color color = new Color(1, 1, 1, 1);
		public Material (string name) { this.name = name; alive.Add(this); }
		public Material (Material source) : this(source.name) { color = source.color; }
	}

	/// <summary>Reading material gives this renderer its own copy of the shared one, made once.</summary>
	public class Renderer : Component
	{
		public Material sharedMaterial;
		Material copy;

		public Material material
		{
			get
			{
				if(sharedMaterial != null && sharedMaterial != copy)
					sharedMaterial = copy = new Material(sharedMaterial);
				return copy;
			}
			set { sharedMaterial = value; }
		}
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.ContainsKey(name) && bools[name]; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public bool isPaused { get; private set; }

		public void Play () { isPlaying = true; isPaused = false; }
		public void Stop () { isPlaying = false; isPaused = false; }
		public void Pause () { if(isPlaying) { isPlaying = false; isPaused = true; } }
		public void UnPause () { if(isPaused) Play(); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})"); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>Degrees about Z, then X, then Y, as Unity turns them.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			double h = Math.PI / 360;
			Quaternion qx = new Quaternion((float)Math.Sin(x * h), 0, 0, (float)Math.Cos(x * h));
			Quaternion qy = new Quaternion(0, (float)Math.Sin(y * h), 0, (float)Math.Cos(y * h));
			Quaternion qz = new Quaternion(0, 0, (float)Math.Sin(z * h), (float)Math.Cos(z * h));
			return qy * qx * qz;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			                      a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			                      a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			                      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		public override string ToString () { return FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})"); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
	}

	/// <summary>Set by the host before each frame.</summary>
	public static class Time { public static float deltaTime; }

	/// <summary>The host sets the axes and the held buttons for a frame.</summary>
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool[] mouseButtons = new bool[3];
		public static float GetAxis (string name) { return axes.ContainsKey(name) ? axes[name] : 0; }
		public static bool GetMouseButton (int button) { return mouseButtons[button]; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
	}

	/// <summary>Scenes and the browser are the engine's: the level and URL asked for are recorded and reported.</summary>
	public static class Application
	{
		public static string loadedLevelName, openedURL;
		public static bool quitRequested;

		public static void LoadLevel (string name) { loadedLevelName = name; Console.WriteLine("LoadLevel: " + name); }
		public static void OpenURL (string url) { openedURL = url; Console.WriteLine("OpenURL: " + url); }
		public static void Quit () { quitRequested = true; }
	}
}
