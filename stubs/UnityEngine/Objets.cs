// Stand-in for the Unity engine (not the engine itself): objects, components and scripts, with
// only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		private string nom;
		internal bool detruit;

		public virtual string name { get { return nom; } set { nom = value; } }

		// False for null and for a destroyed object, as the engine's objects are.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.detruit; }

		// The object goes at the end of the frame.
		public static void Destroy (Object o) { if (o) Engine.Detruire (o); }
	}

	public class GameObject : Object {

		private readonly List<Component> composants = new List<Component> ();

		public Transform transform { get; private set; }

		public IReadOnlyList<Component> components { get { return composants; } }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Ajouter (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			composants.Add (c);
			Engine.Ajouter (c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		public Component GetComponent (Type type) {
			foreach (Component c in composants)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		internal void Retirer (Component c) { composants.Remove (c); }
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
	}

	public class Transform : Component {

		public Vector3 localPosition = new Vector3 (0, 0, 0);
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class MonoBehaviour : Component {

		internal bool demarre;

		// Runs the named method of this script as a coroutine.
		public void StartCoroutine (string methodName) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			StartCoroutine ((IEnumerator)m.Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine) { Engine.LancerRoutine (this, routine); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Repeter (this, methodName, time, repeatRate); }
	}
}
