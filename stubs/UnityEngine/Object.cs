// Stand-in for the Unity engine: objects, game objects and components, written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		internal bool destroyed;
		internal bool kept;

		public virtual string name { get; set; }

		static bool IsNull(Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		// A destroyed object compares equal to null and tests false.
		public static implicit operator bool(Object o) {
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b) {
			if (IsNull(a) || IsNull(b)) {
				return IsNull(a) && IsNull(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// Takes effect at once in this stub and sends no OnDisable or OnDestroy. Unity finishes
		/// destroying an object after the current Update loop and sends both.
		/// </summary>
		public static void Destroy(Object o) {
			if (!o) {
				return;
			}
			o.destroyed = true;
			if (o is GameObject) {
				Host.scene.Remove((GameObject)o);
				foreach (Component c in ((GameObject)o).components) {
					c.destroyed = true;
				}
			} else {
				((Component)o).gameObject.components.Remove((Component)o);
			}
		}

		public static void DontDestroyOnLoad(Object o) {
			if (!o) {
				return;
			}
			(o is Component ? ((Component)o).gameObject : o).kept = true;
		}
	}

	public sealed class GameObject : Object {

		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public static GameObject Find(string name) {
			return Host.scene.Find(go => go.active && go.name == name);
		}

		public bool activeSelf {
			get { return active; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public Transform transform {
			get { return GetComponent<Transform>(); }
		}

		public Collider collider {
			get { return GetComponent<Collider>(); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		// Awake runs for each component not yet woken, the first time its object is active.
		public void SetActive(bool value) {
			// No OnEnable or OnDisable is sent here, unlike Unity's SetActive.
			active = value;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) {
				if (active && !b.awoken && !b.destroyed) {
					b.awoken = true;
					b.Call("Awake");
				}
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			SetActive(active);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public Collider collider {
			get { return GetComponent<Collider>(); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field in this stub, so changing it sends no OnEnable or OnDisable, unlike
		/// Unity's enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;

		// Messages are found by name, private methods too, and their exceptions are not wrapped.
		internal void Call(string message) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		public void Invoke(string methodName, float time) {
			Host.invokes.Add(Tuple.Create(this, methodName, Host.time + time));
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
