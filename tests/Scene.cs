using UnityEngine;
using Xunit;

// The stand-in's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and builds its objects as a scene would: each with a sprite,
/// a collider and an animation, its scripts added while it is inactive and their fields set, then
/// activated.
/// </summary>
public abstract class Scene {

	protected Scene() {
		Host.Reset();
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
}
