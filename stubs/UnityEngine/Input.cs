// Stand-in for Unity's Input, Time, Random and Debug: the host sets the axes and buttons.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

		/// <summary>
		/// An axis never set gives 0, unlike Unity, which throws for an axis missing from its input
		/// settings.
		/// </summary>
		public static float GetAxis (string axisName) {
			return axes.GetValueOrDefault(axisName);
		}

		public static bool GetButton (string buttonName) {
			return held.Contains(buttonName) || down.Contains(buttonName);
		}

		public static bool GetButtonDown (string buttonName) {
			return down.Contains(buttonName);
		}
	}

	public static class Time {
		public static float time, deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.Error.WriteLine(message);
		}
	}
}
