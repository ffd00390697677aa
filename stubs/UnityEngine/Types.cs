// Stand-in for the Unity engine, written from this project's calls: values, art, sound and 2D
// physics parts. Art and sound are names only; 2D vectors are Vector3 here.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		/// <summary>
		/// Prints only x and y, unlike Unity's Vector3, which prints all three components.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Quaternion {
		/// <summary>
		/// Gives the all-zero default, unlike Unity, whose identity has w equal to 1.
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour {
		public void SetTrigger(string name) { }
	}

	/// <summary>The audio device's stand-in: it prints what it plays and what it stops.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play() => Console.WriteLine("sound: " + (clip != null ? clip.name : gameObject.name));
		public void Stop() => Console.WriteLine("sound stops: " + (clip != null ? clip.name : gameObject.name));
	}

	/// <summary>Moves its transform by velocity each frame; no gravity.</summary>
	public class Rigidbody2D : Component {
		public Vector3 velocity;
	}

	public class Collider2D : Behaviour {
		/// <summary>
		/// Compares only centres, radii and sizes, ignoring transform scale, rotation and collider
		/// offset, all of which Unity's 2D physics applies.
		/// </summary>
		internal static bool Overlap(Collider2D a, Collider2D b) {
			if (a is BoxCollider2D && b is CircleCollider2D) return Overlap(b, a);
			Vector3 d = b.transform.position - a.transform.position;
			if (a is CircleCollider2D circle) {
				if (b is CircleCollider2D other) return d.x * d.x + d.y * d.y < Square(circle.radius + other.radius);
				Vector3 half = ((BoxCollider2D)b).size * 0.5f;
				float nearX = d.x - Math.Clamp(d.x, -half.x, half.x), nearY = d.y - Math.Clamp(d.y, -half.y, half.y);
				return nearX * nearX + nearY * nearY < Square(circle.radius);
			}
			Vector3 sum = (((BoxCollider2D)a).size + ((BoxCollider2D)b).size) * 0.5f;
			return Math.Abs(d.x) < sum.x && Math.Abs(d.y) < sum.y;
		}

		static float Square(float f) => f * f;
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	public class BoxCollider2D : Collider2D {
		public Vector3 size = new Vector3(1, 1, 0);
	}
}
