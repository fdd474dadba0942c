/*
 * Checks ApplicationModel on its own: its defaults with no save, the language taken from the UI
 * culture, which files synchroniseAppliToSave writes for each index and whether a new model reads
 * them back, SaveLoad's whole-model save and load, the letter odds, and GestionLangue's
 * translation. Essai gives each test a fresh, empty folder, so a new model finds no save unless
 * the test has just written one.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The model, its saves, the letter odds and the translation.
/// </summary>
public class ModeleTests : Essai {

	[Fact]
	public void LeModeleDemarreSurLesValeursParDefautSansSauvegarde () {
		ApplicationModel m = new ApplicationModel ();

		Assert.True (m.showDemo);
		Assert.Equal (new[] { 3, 3, 3, 3 }, new[] { m.nombreJoker1, m.nombreJoker2, m.nombreJoker3, m.nombreJoker4 });
		Assert.Equal (1, m.level);
		Assert.Equal (1, m.nombreTentative);
		Assert.Equal (0, m.scoreRecord);
		Assert.Equal (0, m.palierMax);
		Assert.Equal ("en", m.langage);
		Assert.Equal ("dicoUs", m.fileName);
		Assert.Equal (7, m.nombreParLigne);
		Assert.Equal (7, m.nombreParColonne);
		Assert.Equal (-2.51f, m.x0, 4);
		Assert.Equal (-2.51f, m.y0, 4);
		Assert.Equal (0.82f, m.h);
		Assert.Equal (10, m.nombreTentativeMax);
		Assert.Equal (0, m.score);
		Assert.Equal (0, m.palier);
	}

	[Fact]
	public void LaLangueSuitCelleDuSysteme () {
		CultureInfo.CurrentUICulture = new CultureInfo ("es-ES");
		ApplicationModel es = new ApplicationModel ();
		CultureInfo.CurrentUICulture = new CultureInfo ("fr-FR");
		ApplicationModel fr = new ApplicationModel ();
		CultureInfo.CurrentUICulture = new CultureInfo ("de-DE");
		ApplicationModel de = new ApplicationModel ();

		Assert.Equal (("es", "dicoEs"), (es.langage, es.fileName));
		Assert.Equal (("fr", "dicoFr"), (fr.langage, fr.fileName));
		Assert.Equal (("en", "dicoUs"), (de.langage, de.fileName));
	}

	[Fact]
	public void LaProgressionSauveeEstRelueParUnNouveauModele () {
		ApplicationModel m = new ApplicationModel ();
		m.showDemo = false;
		m.nombreJoker2 = 1;
		m.timeJoker2 = new DateTime (2026, 1, 2);
		m.palierMax = 4;
		m.scoreRecord = 55;
		m.level = 6;
		m.nombreTentative = 8;
		// Both indices are written, so saveGame0, saveGame1 and saveGame2 all exist for the new
		// model to read.
		m.synchroniseAppliToSave (1);
		m.synchroniseAppliToSave (2);

		ApplicationModel relu = new ApplicationModel ();

		Assert.False (relu.showDemo);
		Assert.Equal (1, relu.nombreJoker2);
		Assert.Equal (new DateTime (2026, 1, 2), relu.timeJoker2);
		Assert.Equal (4, relu.palierMax);
		Assert.Equal (55, relu.scoreRecord);
		Assert.Equal (6, relu.level);
		Assert.Equal (8, relu.nombreTentative);
	}

	[Fact]
	public void ChaqueIndexEcritSesFichiers () {
		ApplicationModel m = new ApplicationModel ();

		// Index 3 writes no file. Index 0 writes saveGame0 alone, and indices 1 and 2 each write
		// saveGame0 plus their own file. Effacer empties the folder between calls, so each check
		// sees only one call's files.
		m.synchroniseAppliToSave (3);
		Assert.Empty (System.IO.Directory.GetFiles (dossier));

		m.synchroniseAppliToSave (0);
		Assert.Equal (new[] { true, false, false }, new[] { Fichier (0), Fichier (1), Fichier (2) });

		Effacer ();
		m.synchroniseAppliToSave (1);
		Assert.Equal (new[] { true, true, false }, new[] { Fichier (0), Fichier (1), Fichier (2) });

		Effacer ();
		m.synchroniseAppliToSave (2);
		Assert.Equal (new[] { true, false, true }, new[] { Fichier (0), Fichier (1), Fichier (2) });
	}

	[Fact]
	public void LeModeleEntierSauveEstRecharge () {
		ApplicationModel.current = new ApplicationModel ();
		ApplicationModel.current.score = 42;
		ApplicationModel.current.mode = "infini";
		ApplicationModel.current.tableauLettre = new int[7, 7];
		ApplicationModel.current.tableauLettre[2, 3] = 5;
		SaveLoad.Save ();
		// Clearing current shows that Load builds the model from the file, down to one cell of the
		// two-dimensional grid.
		ApplicationModel.current = null;

		SaveLoad.Load ();

		Assert.Equal ("yes", SaveLoad.existSauvegarde);
		Assert.Equal (42, ApplicationModel.current.score);
		Assert.Equal ("infini", ApplicationModel.current.mode);
		Assert.Equal (5, ApplicationModel.current.tableauLettre[2, 3]);
	}

	[Fact]
	public void SansSauvegardeLeChargementDonneUnNouveauModele () {
		ApplicationModel.current = null;

		// With no file, Load reports no and still leaves a new model with its default values.
		SaveLoad.Load ();

		Assert.Equal ("no", SaveLoad.existSauvegarde);
		Assert.Equal ("yes", ApplicationModel.current.existence);
		Assert.Equal (7, ApplicationModel.current.nombreParLigne);
	}

	[Fact]
	public void LesChancesDesLettresMelangentLesTables () {
		ApplicationModel m = new ApplicationModel ();
		m.langage = "fr";

		// With 5 and 10, the French table is a mix, with 58.5 in entry 1 and 1000 in entry 26;
		// with 12 and 10, it equals the easy table exactly.
		m.calculOccurenceLettre (5, 10);
		Assert.Equal (58.5f, m.occurenceLettre[1], 3);
		Assert.Equal (1000f, m.occurenceLettre[26], 3);

		m.calculOccurenceLettre (12, 10);
		Assert.Equal (m.occurenceLettreFacile, m.occurenceLettre);
	}

	[Fact]
	public void LaTraductionSuitLaLangue () {
		Assert.Equal ("NIVEAUX", GestionLangue.traduction ("NIVEAUX", "fr"));
		Assert.Equal ("LEVELS", GestionLangue.traduction ("NIVEAUX", "en"));
		Assert.Equal ("NIVELES", GestionLangue.traduction ("NIVEAUX", "es"));
		// A text that has no entry comes back unchanged.
		Assert.Equal ("Sans entrée", GestionLangue.traduction ("Sans entrée", "es"));

		ApplicationModel.current = new ApplicationModel ();
		// Vide has no builder, so the scene starts empty. The title's traductionText only starts
		// inside the frame, and that is when the text turns into English under Essai's en-US
		// culture.
		Engine.LoadScene ("Vide");
		GameObject titre = new GameObject ("Titre");
		titre.AddComponent<Text> ().text = "Mode Aventure";
		titre.AddComponent<traductionText> ();
		Engine.Frame (Hote.Pas);
		Assert.Equal ("Adventure Mode", titre.GetComponent<Text> ().text);
	}
}
