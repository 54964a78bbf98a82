// Stand-in for the Unity engine: input, time, the immediate-mode GUI, the screen, levels and the log.
using System;

namespace UnityEngine {

	public enum KeyCode {
		E,
		R
	}

	public static class Input {

		public static bool GetMouseButton(int button) {
			return Host.mouseHeld[button];
		}

		public static bool GetMouseButtonDown(int button) {
			return Host.mouseHeld[button] && !Host.mouseWasHeld[button];
		}

		public static bool GetMouseButtonUp(int button) {
			return !Host.mouseHeld[button] && Host.mouseWasHeld[button];
		}

		public static float GetAxis(string axisName) {
			float value;
			Host.axes.TryGetValue(axisName, out value);
			return value;
		}

		public static float GetAxisRaw(string axisName) {
			return GetAxis(axisName);
		}

		public static bool GetKeyDown(KeyCode key) {
			return Host.keysPressed.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
	}

	// Screen coordinates with the origin at the top left, as GUI rects have it.
	public static class GUI {

		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		static bool Pressed(Rect position, bool onDown) {
			return position.Contains(Host.pointer) && (onDown ? Input.GetMouseButtonDown(0) : Input.GetMouseButton(0));
		}

		public static bool Button(Rect position, string text) {
			return Pressed(position, true);
		}

		public static bool Button(Rect position, Texture2D image) {
			return Pressed(position, true);
		}

		public static bool RepeatButton(Rect position, string text) {
			return Pressed(position, false);
		}

		public static bool RepeatButton(Rect position, Texture2D image) {
			return Pressed(position, false);
		}

		public static void Label(Rect position, string text) {
			Host.labels.Add(Tuple.Create(text, color));
		}
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application {

		public static string loadedLevelName { get; internal set; }

		// Scenes are not written: every object that DontDestroyOnLoad does not keep goes at once,
		// and the host builds the next level's objects itself.
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			foreach (GameObject go in Host.scene.ToArray()) {
				if (!go.kept) {
					Object.Destroy(go);
				}
			}
		}

		public static void Quit() {
			Host.quitAsked = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
