// Stand-in for the Unity engine: the host surface, through which a program or a test plays the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {

		// Set by the host for each frame: the buttons held, the axes, the keys pressed this frame, the
		// object under the pointer and the pointer in screen coordinates.
		public static bool[] mouseHeld = new bool[3];
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<KeyCode> keysPressed = new List<KeyCode>();
		public static GameObject underPointer;
		public static Vector2 pointer;

		// Read by the host: the labels drawn in the last frame, and whether quitting was asked.
		public static List<Tuple<string, Color>> labels = new List<Tuple<string, Color>>();
		public static bool quitAsked;

		internal static float time { get; private set; }
		internal static int frame { get; private set; }

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		internal static bool[] mouseWasHeld = new bool[3];
		static GameObject hovered, pressed;

		// An empty scene with no input, at time zero.
		public static void Reset() {
			foreach (GameObject go in scene.ToArray()) {
				Object.Destroy(go);
			}
			invokes.Clear();
			mouseHeld = new bool[3];
			mouseWasHeld = new bool[3];
			axes.Clear();
			keysPressed.Clear();
			underPointer = hovered = pressed = null;
			pointer = Vector2.zero;
			labels.Clear();
			quitAsked = false;
			time = 0;
			frame = 0;
			Application.loadedLevelName = null;
		}

		// One frame: Start where it is due, mouse messages, Update, due Invoke calls, LateUpdate, OnGUI.
		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			frame++;
			labels.Clear();
			GUI.color = Color.white;
			SendAll(null);
			MouseMessages();
			SendAll("Update");
			Tuple<MonoBehaviour, string, float> due;
			while ((due = invokes.FirstOrDefault(i => i.Item3 <= time)) != null) {
				invokes.Remove(due);
				if (Alive(due.Item1)) {
					due.Item1.Call(due.Item2);
				}
			}
			SendAll("LateUpdate");
			SendAll("OnGUI");
			mouseHeld.CopyTo(mouseWasHeld, 0);
			keysPressed.Clear();
		}

		static bool Alive(MonoBehaviour b) {
			return b && b.enabled && b.gameObject.activeSelf;
		}

		static void Send(MonoBehaviour b, string message) {
			if (!Alive(b)) {
				return;
			}
			if (!b.started) {
				b.started = true;
				b.Call("Start");
			}
			if (message != null && Alive(b)) {
				b.Call(message);
			}
		}

		static void Send(GameObject go, string message) {
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) {
				Send(b, message);
			}
		}

		static void SendAll(string message) {
			foreach (GameObject go in scene.ToArray()) {
				Send(go, message);
			}
		}

		// The object under the pointer counts while it is active and has an enabled Collider.
		static void MouseMessages() {
			GameObject hit = underPointer && underPointer.activeSelf && underPointer.collider && underPointer.collider.enabled ? underPointer : null;
			if (hovered != hit) {
				if (hovered) {
					Send(hovered, "OnMouseExit");
				}
				if (hit) {
					Send(hit, "OnMouseEnter");
				}
				hovered = hit;
			}
			if (hit) {
				Send(hit, "OnMouseOver");
				if (Input.GetMouseButtonDown(0)) {
					pressed = hit;
					Send(hit, "OnMouseDown");
				}
			}
			if (pressed && Input.GetMouseButtonUp(0)) {
				Send(pressed, "OnMouseUp");
				pressed = null;
			}
		}
	}
}
