// Stand-in for the Unity engine (not the engine itself): vectors, colours and the maths helpers
// that the game's scripts call.
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		// t is clamped to [0, 1], so t = 1 gives b.
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01 (t);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		// Equal within float rounding, so scales reached by Lerp compare equal to their target.
		public static bool operator == (Vector3 a, Vector3 b) {
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz < 1e-10f;
		}

		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }

		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f, 1); } }
		public static Color grey { get { return gray; } }
		public static Color clear { get { return new Color (0, 0, 0, 0); } }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }

		// t is clamped to [0, 1], so t = 1 gives b.
		public static Color Lerp (Color a, Color b, float t) {
			t = Mathf.Clamp01 (t);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public static class Mathf {

		public static int Min (int a, int b) { return a < b ? a : b; }
		public static float Min (float a, float b) { return a < b ? a : b; }
		public static int Max (int a, int b) { return a > b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }

		internal static float Clamp01 (float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }
	}

	public static class Random {

		private static readonly System.Random tirage = new System.Random ();

		// Uniform between min and max.
		public static float Range (float min, float max) { return min + (float)tirage.NextDouble () * (max - min); }
	}
}
