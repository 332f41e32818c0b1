// Stand-in for Unity's Object and component classes: no renderer, physics or sound, only what the scripts call.
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes the object at once and accepts only a GameObject, unlike Unity, which destroys
		/// after the current update loop and also takes components.
		/// </summary>
		public static void Destroy (Object obj) {
			var g = (GameObject)obj;
			GameObject.all.Remove(g);
			foreach (var t in g.transform.children) Destroy(t.gameObject);
		}

		public static void DontDestroyOnLoad (Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).keep = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public List<Transform> children = new List<Transform>();
		public Transform parent { set { value.children.Add(this); } }

		public void Translate (float x, float y, float z) {
			position += new Vector3(x, y, z);
		}

		public void Rotate (float x, float y, float z) {
			eulerAngles += new Vector3(x, y, z);
		}

		public Transform FindChild (string name) {
			return children.Find(t => t.gameObject.name == name);
		}
	}
}
