// Stand-in for Unity's audio, camera, collider and animation components: they only note what the host shows.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioSource : Component {
		public static List<string> played = new List<string>();
		public float pitch = 1;

		/// <summary>
		/// Only records the object's name, unlike Unity, which plays the source's clip.
		/// </summary>
		public void Play () {
			played.Add(gameObject.name);
		}

		public void PlayOneShot (AudioClip clip) {
			played.Add(clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class Camera : Behaviour {
	}

	public class Collider : Component {
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Component {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] {
			get { return states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState(); }
		}
	}
}
