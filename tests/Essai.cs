using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test saves into a temporary folder of its own, with English as the system language.
/// </summary>
public abstract class Essai : IDisposable {

	protected readonly string dossier = Directory.CreateTempSubdirectory ("jeu").FullName;

	protected Essai () {
		Application.persistentDataPath = dossier;
		CultureInfo.CurrentUICulture = new CultureInfo ("en-US");
	}

	public void Dispose () { Directory.Delete (dossier, true); }

	protected bool Fichier (int i) { return File.Exists (Path.Combine (dossier, "saveGame" + i + ".gd")); }

	protected void Effacer () { foreach (string f in Directory.GetFiles (dossier)) File.Delete (f); }

	// One command of the player, as the example reads it.
	protected static bool Dit (string ligne) { return Hote.Commande (ligne, TextWriter.Null); }

	protected static T Sur<T> (string nom) where T : Component { return Hote.Trouver (nom).GetComponent<T> (); }

	// Starts the game on the menu with the demo already seen and the given level reached.
	protected static void DemarrerSansDemo (int level = 1) {
		ApplicationModel m = new ApplicationModel ();
		m.showDemo = false;
		m.level = level;
		m.synchroniseAppliToSave (2);
		Hote.Demarrer ();
	}

	// Starts the game and enters random mode, in Scene.
	protected static void EntrerDansLeJeu () {
		DemarrerSansDemo ();
		Dit ("click Bouton1");
	}
}
