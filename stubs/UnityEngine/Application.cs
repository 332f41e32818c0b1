// Stand-in for Unity's Application: the levels the host registers, level loading and the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;
		public static List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		public static string url;
		public static bool quit;
		static int next = -1;

		public static void LoadLevel (int index) {
			next = index;
		}

		public static void LoadLevel (string name) {
			next = levels.FindIndex(l => l.Key == name);
		}

		public static void Quit () {
			quit = true;
		}

		/// <summary>
		/// Only stores the address for the host to show, unlike Unity, which opens it in the system
		/// browser.
		/// </summary>
		public static void OpenURL (string address) {
			url = address;
		}

		public static void Frame () {
			if (next >= 0) {
				GameObject.all.RemoveAll(g => !g.keep);
				loadedLevel = next;
				loadedLevelName = levels[next].Key;
				next = -1;
				levels[loadedLevel].Value();
			}
			Run("Start");
			Run("FixedUpdate");
			Run("Update");
			Run("OnGUI");
			GUI.click = null;
			GUI.shown.Clear();
			GUI.repaint = true;
			Run("OnGUI");
			GUI.repaint = false;
			Input.down.Clear();
			Time.time += Time.deltaTime;
		}

		static void Run (string name) {
			foreach (var b in GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray()) {
				var g = b.gameObject;
				if (!b.enabled || !g.activeSelf || !GameObject.all.Contains(g) || b.started != (name != "Start")) continue;
				b.started = true;
				GUI.enabled = true;
				GameObject.Send(b, name, null);
			}
		}
	}
}
