using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the first scene, turns each command of the player into input and
/// frames of 1/60 s, and prints what the player would see.
/// </summary>
public static class Hote {

	public const float Pas = 1f / 60f;

	public static void Demarrer () {

		Engine.buildScene = Scenes.Construire;
		Engine.quitRequested = false;
		Engine.LoadScene ("Menu");
		Jouer (1);
	}

	// Returns false once the game has ended.
	public static bool Commande (string ligne, TextWriter sortie) {

		string[] mots = ligne.Trim ().Split (new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		string erreur = null;

		if (mots.Length == 0)
			return true;

		try {
			switch (mots[0]) {
			case "click":
				Engine.mouseOver = Trouver (mots[1]);
				Input.down.Add (KeyCode.Mouse0);
				Jouer (1);
				break;
			case "hold":
				Input.mousePosition = new Vector3 (float.Parse (mots[1], CultureInfo.InvariantCulture), float.Parse (mots[2], CultureInfo.InvariantCulture), 0);
				Input.held.Add (KeyCode.Mouse0);
				Jouer (1);
				break;
			case "escape":
				Input.down.Add (KeyCode.Escape);
				Jouer (1);
				break;
			case "wait":
				Jouer ((int)Math.Round (float.Parse (mots[1], CultureInfo.InvariantCulture) / Pas));
				break;
			case "set":
				Regler (Trouver (mots[1]), mots[2], mots.Length > 3 ? mots[3] : string.Empty);
				break;
			case "pause":
				Engine.Pause (true);
				Engine.Pause (false);
				break;
			case "quit":
				Engine.quitRequested = true;
				break;
			default:
				erreur = "unknown command: " + mots[0];
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			erreur = "cannot read: " + e.Message;
		}

		if (erreur != null) {
			sortie.WriteLine (erreur);
			return true;
		}
		if (Engine.quitRequested)
			Engine.Quit ();
		Afficher (sortie);
		return !Engine.quitRequested;
	}

	// The object of that name in the loaded scene.
	public static GameObject Trouver (string nom) {

		foreach (GameObject o in Engine.objects)
			if (o.name == nom)
				return o;
		throw new ArgumentException ("no object " + nom);
	}

	// Frames with the input set for the first of them; a scene change is followed by one more
	// frame, so that the new scene has started.
	private static void Jouer (int nombre) {

		for (int i = 0; i < nombre && !Engine.quitRequested; i++) {
			bool change = Engine.Frame (Pas);
			Input.held.Clear ();
			Input.down.Clear ();
			Engine.mouseOver = null;
			while (change && !Engine.quitRequested)
				change = Engine.Frame (Pas);
		}
	}

	// Sets a public bool, int, float or text field of a script on the object, or a field that holds
	// scripts, from the comma-separated names of their objects.
	private static void Regler (GameObject objet, string nom, string valeur) {

		foreach (Component c in objet.components) {
			FieldInfo champ = c.GetType ().GetField (nom);
			if (champ == null)
				continue;
			if (champ.FieldType == typeof(bool))
				champ.SetValue (c, bool.Parse (valeur));
			else if (champ.FieldType == typeof(int))
				champ.SetValue (c, int.Parse (valeur, CultureInfo.InvariantCulture));
			else if (champ.FieldType == typeof(float))
				champ.SetValue (c, float.Parse (valeur, CultureInfo.InvariantCulture));
			else if (champ.FieldType == typeof(string))
				champ.SetValue (c, valeur);
			else if (champ.FieldType.IsArray && typeof(Component).IsAssignableFrom (champ.FieldType.GetElementType ()))
				champ.SetValue (c, Scripts (champ.FieldType.GetElementType (), valeur));
			else
				throw new ArgumentException ("field " + nom + " is not a bool, int, float, text or scripts");
			return;
		}
		throw new ArgumentException ("no field " + nom + " on " + objet.name);
	}

	// The script of that type on each named object, in order.
	private static Array Scripts (Type type, string noms) {

		string[] liste = noms.Split (',');
		Array scripts = Array.CreateInstance (type, liste.Length);
		for (int i = 0; i < liste.Length; i++) {
			Component script = Trouver (liste[i]).GetComponent (type);
			if (script == null)
				throw new ArgumentException ("no " + type.Name + " on " + liste[i]);
			scripts.SetValue (script, i);
		}
		return scripts;
	}

	public static void Afficher (TextWriter sortie) {

		sortie.WriteLine ("scene " + Application.loadedLevelName);
		sortie.Write ("  model:");
		foreach (FieldInfo champ in typeof(ApplicationModel).GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (!champ.FieldType.IsArray)
				sortie.Write (" " + champ.Name + "=" + Convert.ToString (champ.GetValue (ApplicationModel.current), CultureInfo.InvariantCulture));
		sortie.WriteLine ();

		foreach (GameObject o in Engine.objects) {
			sortie.Write ("  " + o.name);
			if (o.transform.localScale != new Vector3 (1, 1, 1))
				sortie.Write (" scale " + o.transform.localScale);
			foreach (Component c in o.components) {
				if (c is Text)
					sortie.Write (" text \"" + ((Text)c).text + "\" colour " + ((Text)c).color + " size " + ((Text)c).fontSize);
				if (c is Renderer)
					sortie.Write (" colour " + ((Renderer)c).material.color);
				if (c is Block && ((Block)c).solution)
					sortie.Write (" solution " + ((Block)c).solutionType);
				if (c is SpriteRenderer)
					sortie.Write (" sprite " + (((SpriteRenderer)c).sprite ? ((SpriteRenderer)c).sprite.name : "none"));
				if (c is LineRenderer) {
					sortie.Write (" line");
					for (int i = 0; i < ((LineRenderer)c).positionCount; i++)
						sortie.Write (" " + ((LineRenderer)c).GetPosition (i));
				}
			}
			sortie.WriteLine ();
		}
	}
}
