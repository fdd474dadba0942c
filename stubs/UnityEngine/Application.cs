// Stand-in for the Unity engine (not the engine itself): the application, time and input, whose
// state the host sets before each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public enum SystemLanguage { English, French, Spanish, Unknown }

	public static class Application {

		private static string dossier;

		// From the process's UI culture, so LANG=fr_FR.UTF-8 gives French.
		public static SystemLanguage systemLanguage {
			get {
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "fr": return SystemLanguage.French;
				case "es": return SystemLanguage.Spanish;
				case "en": return SystemLanguage.English;
				default: return SystemLanguage.Unknown;
				}
			}
		}

		// A folder under the user's local application data, created when missing; tests set their own.
		public static string persistentDataPath {
			get {
				if (dossier == null)
					dossier = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Jeu");
				Directory.CreateDirectory (dossier);
				return dossier;
			}
			set { dossier = value; }
		}

		public static string loadedLevelName { get; internal set; }

		// The scene changes at the end of the frame.
		public static void LoadLevel (string name) { Engine.sceneDemandee = name; }

		public static void Quit () { Engine.quitRequested = true; }
	}

	public static class Time {

		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public class WaitForSeconds {

		internal readonly float secondes;

		public WaitForSeconds (float seconds) { secondes = seconds; }
	}

	public enum KeyCode { None = 0, Escape = 27, Mouse0 = 323 }

	public static class Input {

		// Set by the host for one frame: keys held, and keys (Mouse0 for the left button) pressed this frame.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static Vector3 mousePosition { get; set; }

		public static bool GetKey (KeyCode key) { return held.Contains (key) || down.Contains (key); }

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }

		public static bool GetMouseButtonDown (int button) { return button == 0 && down.Contains (KeyCode.Mouse0); }
	}
}
