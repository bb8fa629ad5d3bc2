// A stand-in for the Unity engine: the components the scripts use, keeping what was asked of them
// where the host can read it.
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class AudioSource : Component {
		public bool isPlaying;

		/// <summary>
		/// isPlaying stays true here once Play is called; in Unity it turns false again when the
		/// clip ends.
		/// </summary>
		public void Play() {
			isPlaying = true;
		}
	}

	public class Light : Component {
		public float intensity = 1;
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Component {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public void Play(string animation) {
			playing = animation;
		}
		public bool IsPlaying(string name) {
			return playing == name;
		}
		public AnimationState this[string name] {
			get {
				if(!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class Animator : Component {
		public string playing;

		public void Play(string stateName) {
			playing = stateName;
		}
	}

	public class Sprite : Object {
	}

	public class GUISkin : Object {
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}
}
