// Stand-in for Unity's value types and small components (Vector2, Vector3, Quaternion, Color,
// Renderer, Material, Animator, AudioSource, Sprite) and its Screen, Input, Random and Mathf,
// written for this game with the members its scripts call. No registry serves Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 vector) {
			return new Vector3(vector.x, vector.y, 0f);
		}
	}

	public struct Quaternion {
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Material : Object {
		public Color color { get; set; }
	}

	public class Renderer : Component {
		public Material material { get; } = new Material();
	}

	// Keeps what was set on it, so that it can be read back.
	public class Animator : Behaviour {

		private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		// The state that Play started last; Unity has no such member.
		public string playedState { get; private set; }

		public void SetInteger(string name, int value) {
			integers[name] = value;
		}

		public int GetInteger(string name) {
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}

		public void Play(string stateName) {
			playedState = stateName;
		}
	}

	public class AudioSource : Behaviour {
		public float volume { get; set; } = 1f;
	}

	public class Sprite : Object {
	}

	public static class Screen {
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public static class Input {
		public static Vector3 mousePosition { get; }
	}

	public static class Random {

		private static readonly System.Random random = new System.Random();

		// From min up to max, max left out.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Mathf {

		public static float Round(float f) {
			return (float)Math.Round(f);
		}
	}
}
