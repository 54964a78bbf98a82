using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and builds its objects as a scene would: each with a sprite,
/// a collider and an animation, its scripts added while it is inactive and their fields set, then
/// activated. Every scene holds the "bombScoreScene" object that gamestate looks for.
/// </summary>
public abstract class Scene {

	protected Scene() {
		Host.Reset();
		Add<bombScore>(Obj("bombScoreScene"));
	}

	protected static GameObject Obj(string name = "object") {
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Collider>();
		go.AddComponent<Animation>();
		return go;
	}

	protected static T Add<T>(GameObject go = null, System.Action<T> set = null) where T : MonoBehaviour, new() {
		go = go ?? Obj(typeof(T).Name);
		bool active = go.activeSelf;
		go.SetActive(false);
		T script = go.AddComponent<T>();
		// A scene gives each array field that it does not set an empty array.
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.FieldType.IsArray && field.GetValue(script) == null) {
				field.SetValue(script, System.Array.CreateInstance(field.FieldType.GetElementType(), 0));
			}
		}
		if (set != null) {
			set(script);
		}
		go.SetActive(active);
		return script;
	}

	protected static void Frame(float deltaTime = 0.25f) {
		Host.Step(deltaTime);
	}

	// Button 0 goes down, or up, over the object for one frame.
	protected static void Press(GameObject go) {
		Host.underPointer = go;
		Host.mouseHeld[0] = true;
		Frame();
	}

	protected static void Release() {
		Host.mouseHeld[0] = false;
		Frame();
	}

	// Button 0 held for one frame with the pointer at a point on the screen.
	protected static void Hold(float x, float y) {
		Host.pointer = new Vector2(x, y);
		Host.mouseHeld[0] = true;
		Frame();
	}

	protected static StringWriter Log() {
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		return log;
	}

	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	protected static Vector3 Forward(Transform transform) {
		return transform.rotation * new Vector3(0, 0, 1);
	}
}
