// A stand-in for the Unity engine: the loaded scene, the player loop that the host steps, and the
// engine's static services.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public class Invocation {
			public MonoBehaviour behaviour;
			public string method;
			public float time;
			public float repeat;
		}
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyCode> keys = new List<KeyCode>();

		/// <summary>
		/// Holds the key down during the next Step.
		/// </summary>
		public static void PressKey(KeyCode key) {
			keys.Add(key);
		}
		/// <summary>
		/// One frame: the clock moves on, new active scripts get Awake and Start, active ones get
		/// Update, then the invokes that are due run.
		/// </summary>
		public static void Step() {
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach(GameObject go in objects)
				foreach(Component c in go.components)
					if(c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
			foreach(MonoBehaviour b in scripts)
				if(!b.started && Live(b)){
					b.started = true;
					Call(b, "Awake");
					Call(b, "Start");
				}
			foreach(MonoBehaviour b in scripts)
				if(b.started && Live(b))
					Call(b, "Update");
			Invocation due;
			while((due = invokes.Find(i => i.time <= Time.time)) != null){
				if(due.repeat > 0)
					due.time += due.repeat;
				else
					invokes.Remove(due);
				if(Live(due.behaviour))
					Call(due.behaviour, due.method);
			}
			keys.Clear();
		}
		/// <summary>
		/// Sends a mouse message such as OnMouseDown to the object under the pointer; as with the
		/// engine's raycast, only an enabled collider on a live object takes it.
		/// </summary>
		public static void Mouse(GameObject go, string message) {
			Collider collider = go.GetComponent<Collider>();
			if(collider != null && collider.enabled)
				foreach(Component c in go.components)
					if(c is MonoBehaviour && Live((MonoBehaviour)c))
						Call((MonoBehaviour)c, message);
		}
		static bool Live(MonoBehaviour b) {
			return b.gameObject.active && objects.Contains(b.gameObject);
		}
		static void Call(MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m != null)
				m.Invoke(b, null);
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) {
			return Engine.keys.Contains(key);
		}
	}

	public static class Application {
		public static string loadedLevelName = string.Empty;
		public static bool quitRequested;
		public static string openedURL;

		/// <summary>
		/// Like a scene load, drops every object of the scene and its invokes; static fields and
		/// PlayerPrefs stay, and the host builds the new scene.
		/// </summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Engine.objects.Clear();
			Engine.invokes.Clear();
		}
		public static void Quit() {
			quitRequested = true;
		}
		public static void OpenURL(string url) {
			openedURL = url;
		}
	}

	public static class Screen {
		public static int width;
		public static int height;

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static string GetString(string key) {
			string value;
			return prefs.TryGetValue(key, out value) ? value : string.Empty;
		}
		public static void SetString(string key, string value) {
			prefs[key] = value;
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class RenderSettings {
		public static Color ambientLight;
	}
}
