// Stand-in for the Unity engine: the built-in components, assets and attributes that the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Texture2D : Object {
	}

	public class Sprite : Object {
	}

	public class Animation : Behaviour {

		// Host surface: the length of each clip in seconds; a clip with none ends on the next frame.
		public Dictionary<string, float> clipLengths = new Dictionary<string, float>();
		public string clipName;
		int playFrame;
		float endTime;

		public bool isPlaying {
			get { return clipName != null && (Host.frame == playFrame || Host.time < endTime); }
		}

		public void Play(string animation) {
			float length;
			clipLengths.TryGetValue(animation, out length);
			clipName = animation;
			playFrame = Host.frame;
			endTime = Host.time + length;
		}
	}

	public class RangeAttribute : Attribute {
		public RangeAttribute(float min, float max) {
		}
	}

	public class SerializeField : Attribute {
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type type) {
		}
	}
}
