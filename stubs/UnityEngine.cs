// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): the
// members the game's scripts call, a frame loop on game time for the host (Engine), and a printed
// trace in place of the renderer and the speakers. Written from the scripts' calls; not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's part: scenes registered by name or build index, frames on game time with a
	/// fixed step, keys, the mouse and the trace.
	/// </summary>
	public static class Engine
	{
		public const float step = 0.05f;
		static int frame;
		public static float time => frame * step;
		internal static List<GameObject> objects = new List<GameObject> ();
		static Dictionary<object, Action> scenes = new Dictionary<object, Action> ();
		static object pendingScene;
		/// <summary>The name or build index of the scene loaded last.</summary>
		public static object scene { get; private set; }
		static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static HashSet<string> logged = new HashSet<string> ();
		static GameObject held;

		public static void Scene (object nameOrIndex, Action build) => scenes[nameOrIndex] = build;

		/// <summary>Empties the scene, kept objects too, and sets game time back to 0.</summary>
		public static void Reset ()
		{
			objects.Clear (); routines.Clear (); keys.Clear (); logged.Clear ();
			pendingScene = scene = held = null; frame = 0; Application.quit = false;
		}

		public static void Print (string name, string what) => Console.WriteLine ($"{time,7:0.00}s  {name}: {what}");

		internal static void Log (object message)
		{
			if (logged.Add ("" + message)) Print ("log", "" + message);
		}

		internal static void Load (object nameOrIndex)
		{
			if (scenes.ContainsKey (nameOrIndex)) pendingScene = nameOrIndex;
			else Print ("SceneManager", "scene " + nameOrIndex + " is not in this build");
		}

		/// <summary>Runs frames for that span of game time, or until the game quits.</summary>
		public static void Run (float seconds)
		{
			for (int end = frame + (int)Math.Round (seconds / step); frame < end && !Application.quit; frame++) {
				if (pendingScene != null) {
					foreach (var go in objects.Where (g => !g.kept).ToList ()) go.Remove ();
					scene = pendingScene;
					Print ("SceneManager", "scene " + scene + " loaded" + string.Concat (objects.Select (g => ", kept " + g.name)));
					var build = scenes[pendingScene];
					pendingScene = null;
					build ();
				}
				// Only Start and Update reach the scripts here; unlike Unity, Awake, OnEnable and
				// the other event methods are never called.
				foreach (var b in Behaviours ().Where (b => !b.started)) {
					b.started = true;
					Call (b, "Start", null);
				}
				foreach (var b in Behaviours ().Where (b => b.started && !b.destroyed)) Call (b, "Update", null);
				held?.SendMessage ("OnMouseDrag");
				for (int i = 0; i < routines.Count; i++)
					if (routines[i].wake <= time + 0.001f) Step (i--);
				keys.Clear ();
			}
		}

		static List<MonoBehaviour> Behaviours () =>
			objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();

		/// <summary>Calls a method of that name, private ones too; an IEnumerator is started as a coroutine.</summary>
		internal static void Call (MonoBehaviour target, string method, object value)
		{
			var m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			if (m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { value }) is IEnumerator routine)
				target.StartCoroutine (routine);
		}

		internal static void Start (MonoBehaviour owner, IEnumerator routine)
		{
			routines.Add ((owner, routine, time));
			Step (routines.Count - 1);
		}

		/// <summary>Runs a coroutine to its next yield; it is dropped when it ends or its owner is gone.</summary>
		static void Step (int i)
		{
			var (owner, routine, _) = routines[i];
			routines.RemoveAt (i);
			if (owner.destroyed || !routine.MoveNext ()) return;
			routines.Add ((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : step)));
		}

		public static void Press (KeyCode key) => keys.Add (key);

		/// <summary>The pointer goes down on the object; OnMouseDrag follows every frame until MouseUp.</summary>
		public static void MouseDown (GameObject target)
		{
			held = target;
			// Unlike Unity, which sends mouse events only to objects with a collider under the
			// pointer, the host names the object itself and no collider is needed.
			target.SendMessage ("OnMouseDown");
		}

		public static void MouseUp ()
		{
			var target = held;
			held = null;
			target.SendMessage ("OnMouseUp");
		}

		public static void Tap (GameObject target)
		{
			MouseDown (target);
			MouseUp ();
		}
	}

	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		/// <summary>
		/// Destroy acts at once here, whereas Unity destroys the object only after the current
		/// Update loop.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) {
				Engine.Print (go.name, "destroyed");
				go.Remove ();
			} else if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			}
		}

		public static void DontDestroyOnLoad (Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>The active object of that name; where the scene holds none, a blank placeholder of that name.</summary>
		public static GameObject Find (string name) =>
			Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy) ?? new GameObject (name);

		/// <summary>
		/// A missing component is added here and returned, where Unity's GetComponent gives null.
		/// </summary>
		public T GetComponent<T> () where T : Component, new() => components.OfType<T> ().FirstOrDefault () ?? AddComponent<T> ();

		public T AddComponent<T> () where T : Component, new()
		{
			foreach (RequireComponent required in typeof (T).GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (required.type.IsInstanceOfType)) Add ((Component)Activator.CreateInstance (required.type));
			return (T)Add (new T ());
		}

		Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public void SetActive (bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Print (name, value ? "activated" : "deactivated");
		}

		public void SendMessage (string methodName, object value = null)
		{
			// A message that no behaviour has a method for passes silently, where Unity by default
			// logs an error for it.
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ()) Engine.Call (b, methodName, value);
		}

		internal void Remove ()
		{
			destroyed = true;
			Engine.objects.Remove (this);
			components.ForEach (c => c.destroyed = true);
			foreach (var child in Engine.objects.Where (g => g.transform.parent == transform).ToList ()) child.Remove ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get => on;
			set {
				if (on == value) return;
				on = value;
				Switched ();
			}
		}

		protected virtual void Switched () { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine (IEnumerator routine) => Engine.Start (this, routine);
	}

	/// <summary>World = parent's world + local, for positions and angles alike.</summary>
	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition, localEulerAngles, localScale = new Vector3 (1, 1, 1);

		/// <summary>
		/// Unlike Unity, the parent's rotation and scale do not act on the child's position.
		/// </summary>
		public Vector3 position {
			get => up == null ? localPosition : up.position + localPosition;
			set => localPosition = up == null ? value : value - up.position;
		}

		public Vector3 eulerAngles {
			get => up == null ? localEulerAngles : up.eulerAngles + localEulerAngles;
			set => localEulerAngles = up == null ? value : value - up.eulerAngles;
		}

		public Quaternion rotation => Quaternion.Euler (eulerAngles);

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get => up;
			set {
				var world = position;
				up = value;
				position = world;
			}
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
		public static float Distance (Vector3 a, Vector3 b) => (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y);
		public override string ToString () => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		/// <summary>Rotates about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler (Vector3 angles) =>
			Axis (angles.y, 0, 1, 0) * Axis (angles.x, 1, 0, 0) * Axis (angles.z, 0, 0, 1);

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion { x = ax * s, y = ay * s, z = az * s, w = (float)Math.Cos (half) };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion {
			x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z
		};
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color (1, 1, 1);
		public override string ToString () => $"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})";
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 7, so every run draws the same numbers, unlike Unity, whose generator gets a
		/// different seed at each start.
		/// </summary>
		static System.Random generator = new System.Random (7);
		public static int Range (int min, int max) => generator.Next (min, max);
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>
		/// GetKey here is true only in the frame after Press, like GetKeyDown, whereas Unity's
		/// stays true while the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key) => Engine.keys.Contains (key);
		public static bool GetKeyDown (KeyCode key) => Engine.keys.Contains (key);
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		/// <summary>Prints a message once; a repeat is collapsed, as in the console.</summary>
		public static void Log (object message) => Engine.Log (message);
	}

	public static class Application
	{
		public static bool quit;
		public static string openedURL;

		public static void Quit ()
		{
			quit = true;
			Engine.Print ("Application", "quit");
		}

		public static void OpenURL (string url)
		{
			openedURL = url;
			Engine.Print ("Application", "opens link " + url);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	/// <summary>Orthographic, on a 960 x 640 screen at 64 pixels a world unit.</summary>
	public class Camera : Behaviour
	{
		public float aspect = 1.5f;

		/// <summary>
		/// Any camera, or else a new one at the origin; Unity's Camera.main looks for the camera
		/// tagged MainCamera and gives null where there is none.
		/// </summary>
		public static Camera main =>
			Engine.objects.SelectMany (g => g.components.OfType<Camera> ()).FirstOrDefault () ?? new GameObject ("Main Camera").AddComponent<Camera> ();

		public Vector3 ScreenToWorldPoint (Vector3 p) =>
			transform.position + new Vector3 ((p.x - 480) / 64, (p.y - 320) / 64, p.z);
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Engine.Print (gameObject.name, "sound started");
		}

		public void Stop ()
		{
			if (!isPlaying) return;
			isPlaying = false;
			Engine.Print (gameObject.name, "sound stopped");
		}

		public void PlayOneShot (AudioClip clip) => Engine.Print (gameObject.name, "plays " + clip.name);
	}

	public class SpriteRenderer : Behaviour
	{
		bool flipped;
		public Color color = Color.white;
		public Sprite sprite;
		public int sortingOrder;

		public bool flipY {
			get => flipped;
			set {
				if (flipped != value) Engine.Print (gameObject.name, value ? "sprite flipped" : "sprite unflipped");
				flipped = value;
			}
		}

		protected override void Switched () => Engine.Print (gameObject.name, enabled ? "sprite shown" : "sprite hidden");
	}

	public class Animator : Behaviour
	{
		public void Play (string stateName) => Engine.Print (gameObject.name, "plays " + stateName);
		protected override void Switched () => Engine.Print (gameObject.name, enabled ? "animator on" : "animator off");
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			if (!isPlaying) Engine.Print (gameObject.name, "particles started");
			isPlaying = true;
		}

		public void Stop ()
		{
			if (isPlaying) Engine.Print (gameObject.name, "particles stopped");
			isPlaying = false;
		}
	}

	public class BoxCollider : Behaviour { }
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		Color tint = Color.white;

		public Color color {
			get => tint;
			set {
				tint = value;
				Engine.Print (gameObject.name, "colour " + value);
			}
		}
	}

	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		/// <summary>
		/// A plain field: unlike Unity's Slider, which clamps to its range (0 to 1 by default) and
		/// raises onValueChanged, any value is kept as set.
		/// </summary>
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>As in Unity, the load happens at the start of the next frame.</summary>
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) => Engine.Load (sceneName);
		public static void LoadScene (int sceneBuildIndex) => Engine.Load (sceneBuildIndex);
	}
}
