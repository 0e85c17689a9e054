// Stands in for the Unity engine, which can't be had here: the members that the scripts call, and
// a frame loop that runs them. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Keeps every scene object in one list; each frame it calls Start on new scripts, then Update
	/// on all, by reflection, then lowers loose Dynamic bodies and loads any requested scene.
	/// </summary>
	public class RuntimeInitializeOnLoadMethodAttribute : System.Attribute {}
	public class SerializeFieldAttribute : System.Attribute {}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Screen {
		public static int width, height, refreshRate;
		public static bool fullScreen;

		public static void SetResolution (int width, int height, bool fullScreen, int refreshRate) {
			Screen.width = width;
			Screen.height = height;
			Screen.fullScreen = fullScreen;
			Screen.refreshRate = refreshRate;
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static System.Random random = new ();

		public static int Range (int min, int max) => max > min ? random.Next (min, max) : min;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool button, before;

		/// <summary>
		/// Both ignore the button index, unlike Unity, which reports the button asked for.
		/// </summary>
		public static bool GetMouseButton (int index) => button;
		public static bool GetMouseButtonUp (int index) => before && !button;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();

		public static void SetInt (string key, int value) => ints[key] = value;
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
	}

	public class Object {
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it at the end of the frame.
		/// </summary>
		public static void Destroy (GameObject gameObject) => Engine.objects.Remove (gameObject);

		public static GameObject Instantiate (GameObject original) {
			var copy = new GameObject (original.name);
			copy.transform = (Transform)original.transform.MemberwiseClone ();
			foreach (var component in original.components) {
				var part = (Component)component.MemberwiseClone ();
				part.gameObject = copy;
				copy.components.Add (part);
			}
			Engine.objects.Add (copy);
			return copy;
		}
	}

	public class GameObject : Object {
		public string name;
		public Transform transform = new ();
		public List<Component> components = new ();

		public GameObject (string name) {
			this.name = name;
		}

		public static GameObject Find (string name) => Engine.objects.Find (o => o.name == name);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component {}

	public class Transform : Object {
		public Vector3 position, eulerAngles;

		/// <summary>
		/// Adds the angles raw, so z can go negative, while Unity's eulerAngles come back between 0
		/// and 360.
		/// </summary>
		public void Rotate (Vector3 angles) => eulerAngles = new Vector3 (eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
	}

	// Orthographic at the origin, showing 10 world units from the screen's bottom to its top.
	public class Camera {
		public static Camera main = new ();

		public Vector3 ScreenToWorldPoint (Vector3 point) {
			float unit = Screen.height / 10f;
			return new Vector3 ((point.x - Screen.width / 2f) / unit, (point.y - Screen.height / 2f) / unit, point.z);
		}
	}

	public enum RigidbodyType2D { Dynamic, Kinematic, Static }

	public class Rigidbody2D : Component {
		/// <summary>
		/// Starts as Kinematic here, unlike Unity, where a new Rigidbody2D is Dynamic.
		/// </summary>
		public RigidbodyType2D bodyType = RigidbodyType2D.Kinematic;
	}

	public class AudioSource : Component {
		// The scene of each sound played in this run.
		public static List<string> plays = new ();

		public void Play () => plays.Add (Engine.scene);
	}

	public static class Engine {
		public static Dictionary<string, System.Func<GameObject[]>> scenes = new ();
		public static List<GameObject> objects = new ();
		public static string scene, next;
		static HashSet<MonoBehaviour> started = new ();

		public static void Open (string name) {
			scene = name;
			next = null;
			started.Clear ();
			objects = scenes[name] ().ToList ();
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds;
			var scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var script in scripts)
				if (started.Add (script))
					Call (script, "Start");
			foreach (var script in scripts)
				Call (script, "Update");
			// No collisions: a Dynamic body over the stage rests as if on the stack, one past its edge falls.
			foreach (var o in objects)
				if (o.GetComponent<Rigidbody2D> ()?.bodyType == RigidbodyType2D.Dynamic && System.Math.Abs (o.transform.position.x) > 1.5f)
					o.transform.position.y -= 5 * seconds;
			Input.before = Input.button;
			if (next != null)
				Open (next);
		}

		static void Call (MonoBehaviour script, string method) {
			if (objects.Contains (script.gameObject))
				script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, null);
		}
	}

	namespace UI {
		public class Text : Component {
			public string text;
		}
	}

	namespace SceneManagement {
		public static class SceneManager {
			public static void LoadScene (string sceneName) => Engine.next = sceneName;
		}
	}
}
