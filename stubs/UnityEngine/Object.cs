// A stand-in for the Unity engine: objects, components and scripts, without rendering or physics.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Only a GameObject can be passed here, since a component fails the cast. It leaves at
		/// once, where Unity also destroys components and waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = (GameObject)obj;
			Engine.objects.Remove(go);
			Engine.invokes.RemoveAll(i => i.behaviour.gameObject == go);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		/// <summary>
		/// Unity runs a new script's Awake inside AddComponent; here Awake waits for the next
		/// Engine.Step.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}
		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}
		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}
		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		public static GameObject Find(string name) {
			return Engine.objects.Find(go => go.active && go.name == name);
		}
		public static GameObject FindWithTag(string tag) {
			return Engine.objects.Find(go => go.active && go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Light light { get { return gameObject.light; } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invocation { behaviour = this, method = methodName, time = Time.time + time, repeat = repeatRate });
		}
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}
}
