// Stand-in for the Unity engine (not the engine itself): the frame loop, which the host drives.
// The scripts' methods are private, so they are found by name, as the engine finds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		private class Routine {
			public MonoBehaviour script;
			public IEnumerator suite;
			public double reprise;
			public int cadre;
		}

		private class Appel {
			public MonoBehaviour script;
			public string methode;
			public double prochain;
			public float cadence;
		}

		private static readonly List<GameObject> scene = new List<GameObject> ();
		private static readonly List<MonoBehaviour> aDemarrer = new List<MonoBehaviour> ();
		private static readonly List<Routine> routines = new List<Routine> ();
		private static readonly List<Appel> appels = new List<Appel> ();
		private static readonly List<Object> aDetruire = new List<Object> ();
		private static double temps;
		private static int cadre;

		internal static string sceneDemandee;

		// Builds the objects of the named scene; the host sets it.
		public static Action<string> buildScene;

		// The object under the mouse, which gets OnMouseOver; the host sets it before a frame.
		public static GameObject mouseOver;

		// Set by Application.Quit.
		public static bool quitRequested;

		public static IReadOnlyList<GameObject> objects { get { return scene; } }

		// Ends the loaded scene's objects and builds the named one, as at the end of a frame after LoadLevel.
		public static void LoadScene (string name) {
			foreach (GameObject o in scene)
				Marquer (o);
			scene.Clear ();
			aDemarrer.Clear ();
			routines.Clear ();
			appels.Clear ();
			aDetruire.Clear ();
			mouseOver = null;
			sceneDemandee = null;
			Application.loadedLevelName = name;
			if (buildScene != null)
				buildScene (name);
		}

		// One frame of deltaTime seconds; returns true when a new scene was loaded at its end.
		public static bool Frame (float deltaTime) {
			cadre++;
			temps += deltaTime;
			Time.deltaTime = deltaTime;
			Time.time = (float)temps;

			List<MonoBehaviour> nouveaux = new List<MonoBehaviour> (aDemarrer);
			aDemarrer.Clear ();
			foreach (MonoBehaviour s in nouveaux) {
				if (!s)
					continue;
				s.demarre = true;
				IEnumerator routine = Appeler (s, "Start") as IEnumerator;
				if (routine != null)
					LancerRoutine (s, routine);
			}

			if (mouseOver)
				foreach (MonoBehaviour s in Scripts (mouseOver))
					Appeler (s, "OnMouseOver");

			Envoyer ("Update");

			foreach (Routine r in new List<Routine> (routines))
				if (r.cadre < cadre && temps + 1e-6 >= r.reprise)
					Avancer (r);

			foreach (Appel a in new List<Appel> (appels)) {
				if (!a.script) {
					appels.Remove (a);
				} else if (temps + 1e-6 >= a.prochain) {
					a.prochain += a.cadence;
					Appeler (a.script, a.methode);
				}
			}

			foreach (Object o in aDetruire) {
				Marquer (o);
				if (o is GameObject)
					scene.Remove ((GameObject)o);
				else
					((Component)o).gameObject.Retirer ((Component)o);
			}
			aDetruire.Clear ();

			if (sceneDemandee == null)
				return false;
			LoadScene (sceneDemandee);
			return true;
		}

		// OnApplicationPause(pauseStatus) to every script.
		public static void Pause (bool pauseStatus) { Envoyer ("OnApplicationPause", pauseStatus); }

		// OnApplicationQuit to every script.
		public static void Quit () { Envoyer ("OnApplicationQuit"); }

		internal static void Ajouter (GameObject o) { scene.Add (o); }

		internal static void Ajouter (Component c) {
			if (c is MonoBehaviour)
				aDemarrer.Add ((MonoBehaviour)c);
		}

		internal static void Detruire (Object o) { aDetruire.Add (o); }

		// Runs the routine to its first yield at once.
		internal static void LancerRoutine (MonoBehaviour script, IEnumerator suite) {
			Routine r = new Routine { script = script, suite = suite };
			routines.Add (r);
			Avancer (r);
		}

		internal static void Repeter (MonoBehaviour script, string methode, float delai, float cadence) {
			appels.Add (new Appel { script = script, methode = methode, prochain = temps + delai, cadence = cadence });
		}

		// yield return null resumes next frame; WaitForSeconds after that much game time.
		private static void Avancer (Routine r) {
			r.cadre = cadre;
			if (!r.script || !r.suite.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds attente = r.suite.Current as WaitForSeconds;
			r.reprise = attente == null ? 0 : temps + attente.secondes;
		}

		private static void Marquer (Object o) {
			o.detruit = true;
			if (o is GameObject)
				foreach (Component c in ((GameObject)o).components)
					c.detruit = true;
		}

		// The named method to every started script of the scene.
		private static void Envoyer (string nom, params object[] arguments) {
			foreach (GameObject o in new List<GameObject> (scene))
				foreach (MonoBehaviour s in Scripts (o))
					Appeler (s, nom, arguments);
		}

		private static List<MonoBehaviour> Scripts (GameObject o) {
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (Component c in o.components)
				if (c is MonoBehaviour && ((MonoBehaviour)c).demarre && c)
					scripts.Add ((MonoBehaviour)c);
			return scripts;
		}

		// An exception in one script is written out and the frame goes on, as in the engine.
		private static object Appeler (MonoBehaviour s, string nom, params object[] arguments) {
			Type[] types = Array.ConvertAll (arguments, a => a.GetType ());
			MethodInfo m = s.GetType ().GetMethod (nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, types);
			if (m == null)
				return null;
			try {
				return m.Invoke (s, arguments);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (s.name + "." + nom + ": " + e.InnerException);
				return null;
			}
		}
	}
}
