// Stand-in for the Unity engine (not the engine itself): what is drawn, kept as plain values that
// the host can print; nothing is rendered.
namespace UnityEngine {

	public class Material {

		public Color color = Color.white;
	}

	public class Renderer : Component {

		public Material material = new Material ();
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Renderer {

		public Sprite sprite;
	}

	public class LineRenderer : Renderer {

		private Vector3[] points = new Vector3[0];

		public int positionCount {
			get { return points.Length; }
			set { System.Array.Resize (ref points, value); }
		}

		public void SetVertexCount (int count) { positionCount = count; }

		public void SetPosition (int index, Vector3 position) { points[index] = position; }

		public Vector3 GetPosition (int index) { return points[index]; }
	}

	// An orthographic camera looking along z at a screen of pixelWidth x pixelHeight pixels.
	public class Camera : Component {

		public float orthographicSize = 5f;
		public int pixelWidth = 800;
		public int pixelHeight = 600;

		// The first camera of the loaded scene.
		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					Camera c = o.GetComponent<Camera> ();
					if (c)
						return c;
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 centre = transform.localPosition;
			float unite = 2f * orthographicSize / pixelHeight;
			return new Vector3 (centre.x + (position.x - pixelWidth / 2f) * unite, centre.y + (position.y - pixelHeight / 2f) * unite, centre.z + position.z);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {

		public string text = string.Empty;
		public Color color = Color.white;
		public int fontSize = 14;
		public bool resizeTextForBestFit;
	}
}
