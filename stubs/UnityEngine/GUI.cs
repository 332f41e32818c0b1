// Stand-in for Unity's immediate GUI: no drawing; the repaint pass lists labels and buttons, the event pass takes a click.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public static GUISkin skin;
		public static bool enabled = true, repaint;
		public static string click;
		public static List<string> shown = new List<string>();

		public static void Label (Rect position, string text) {
			if (repaint) shown.Add(text);
		}

		/// <summary>
		/// Returns the position unchanged, unlike Unity, where scrolling moves it.
		/// </summary>
		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect) {
			return scrollPosition;
		}

		public static void EndScrollView () {
		}
	}

	public static class GUILayout {
		public static void BeginArea (Rect screenRect) {
		}

		public static void EndArea () {
		}

		public static void Label (string text) {
			GUI.Label(new Rect(), text);
		}

		public static bool Button (string text) {
			GUI.Label(new Rect(), GUI.enabled ? "[" + text + "]" : "[" + text + "] (disabled)");
			// Matches a click by button text alone, unlike Unity, which hit-tests the mouse
			// against the rect.
			if (GUI.repaint || !GUI.enabled || GUI.click != text) return false;
			GUI.click = null;
			return true;
		}

		public static void BeginHorizontal () {
		}

		public static void EndHorizontal () {
		}

		public static void BeginVertical () {
		}

		public static void EndVertical () {
		}
	}

	public class GUISkin : Object {
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}

	public struct Vector2 {
		public static Vector2 zero;
	}

	public static class Screen {
		public static int width = 640, height = 480;
	}
}
