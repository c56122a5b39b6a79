// A plain stand-in for the Unity engine, not the engine: only the members that the game's scripts and
// the example call. No drawing, no sound, no physics; Host plays the frames and the mouse as Unity's player would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// The object leaves the scene with what it holds at the end of the frame, or after t seconds.
		public static void Destroy(Object obj, float t = 0)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
				Host.Schedule(t, null, () => Host.Remove(gameObject));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in prefab.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Host.scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.Schedule(time, gameObject, () => Call(methodName));
		}

		// Calls the script's method of that name, as the engine's messages do; a missing one is passed over.
		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0) { }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion { }

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class TextMesh : Component
	{
		public string text;
	}

	// No sound device: it only records that it was started.
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	// Screen units are world units.
	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// A Sprite for Resources/<path>.png beside the program, a TextAsset for Resources/<path>.txt,
		// a prefab that the host has added; null otherwise.
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (type == typeof(Sprite) && File.Exists(file + ".png"))
				return new Sprite { name = path };
			if (type == typeof(TextAsset) && File.Exists(file + ".txt"))
				return new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
			GameObject prefab;
			return type == typeof(GameObject) && prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		// The host's side: the object becomes a prefab, out of the scene.
		public static void Add(string path, GameObject prefab)
		{
			Host.scene.Remove(prefab);
			prefabs[path] = prefab;
		}

		internal static void Clear()
		{
			prefabs.Clear();
		}
	}

	// The host's side of the player loop, for the example and the tests.
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(float time, GameObject owner, Action action)> pending = new List<(float, GameObject, Action)>();

		public static void NewScene()
		{
			scene.Clear();
			pending.Clear();
			Resources.Clear();
		}

		// Start once before a behaviour's first update, FixedUpdate, Update, then what is due in time order.
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in live.Where(Runs))
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			foreach (string method in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour behaviour in live.Where(Runs))
					behaviour.Call(method);
			while (true)
			{
				var due = pending.Where(p => p.time <= Time.time).OrderBy(p => p.time).FirstOrDefault();
				if (due.action == null)
					break;
				pending.Remove(due);
				due.action();
			}
		}

		public static void Run(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--)
				Frame();
		}

		public static void Click(GameObject target)
		{
			if (MouseDown(target))
				Send(target, "OnMouseUp");
		}

		public static void Drag(GameObject target, float x, float y)
		{
			if (!MouseDown(target))
				return;
			Input.mousePosition = new Vector3(x, y);
			Send(target, "OnMouseDrag");
			Send(target, "OnMouseUp");
		}

		// The mouse reaches an object only while it is active and its collider is on.
		static bool MouseDown(GameObject target)
		{
			Collider2D collider = target.GetComponent<Collider2D>();
			if (!target.activeInHierarchy || collider == null || !collider.enabled)
				return false;
			Send(target, "OnMouseDown");
			return true;
		}

		static void Send(GameObject target, string method)
		{
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(method);
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		internal static void Schedule(float delay, GameObject owner, Action action)
		{
			pending.Add((Time.time + delay, owner, action));
		}

		// A destroyed object's pending Invokes are dropped, and so is all it holds.
		internal static void Remove(GameObject gameObject)
		{
			if (!scene.Remove(gameObject))
				return;
			pending.RemoveAll(p => p.owner == gameObject);
			foreach (GameObject child in scene.Where(g => g.transform.parent == gameObject.transform).ToList())
				Remove(child);
		}
	}
}
