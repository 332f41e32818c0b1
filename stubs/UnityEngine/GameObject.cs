// Stand-in for Unity's GameObject: a named, tagged list of components that the frame loop runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject>();
		public string tag = "Untagged";
		public bool activeSelf = true, keep;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Send(c, "Awake", null);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent (Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// A method that no component has is silently skipped, unlike Unity's SendMessage, which by
		/// default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToArray()) Send(c, methodName, value);
		}

		public void SetActiveRecursively (bool state) {
			activeSelf = state;
			foreach (var t in transform.children) t.gameObject.SetActiveRecursively(state);
		}

		public static GameObject Find (string name) {
			return all.Find(g => g.name == name && g.activeSelf);
		}

		internal static void Send (Component c, string methodName, object value) {
			var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
