/*
 * Runs the example's scenes inside the engine's frame loop and checks what each one shows and
 * does. Each test seeds the model or starts the host, drives it with text commands passed to Dit
 * (click, wait, hold, set, escape, pause, quit), then reads components through Sur and the objects
 * list. Together the tests follow the path from menu to demo, level grid and game, and check the
 * escape, pause and quit saves through the three Fichier flags. ApplicationModel.current carries
 * state from scene to scene, so each assertion depends on the clicks made before it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The scenes as the example builds them, played through the engine's frame loop.
/// </summary>
public class ScenesTests : Essai {

	[Fact]
	public void LeMenuAfficheSesTextesEtLanceLeModeAleatoire () {
		ApplicationModel m = new ApplicationModel ();
		m.palierMax = 2;
		m.scoreRecord = 40;
		// The model is saved before the host starts, so the menu loads with a record of 40 and
		// level 2 as the highest reached.
		m.synchroniseAppliToSave (1);
		Hote.Demarrer ();
		Renderer bouton1 = Sur<Renderer> ("Bouton1");

		Assert.Equal ("Random Mode", Sur<Text> ("Text1").text);
		Assert.Equal ("Adventure Mode", Sur<Text> ("Text2").text);
		Assert.Equal ("Max. Score : 40", Sur<Text> ("PalierMax").text);

		Dit ("click Bouton1");

		// Bouton1's renderer is fetched before the click, so this reads the same material after
		// the scene has changed to Scene_demo.
		Assert.Equal (Color.gray, bouton1.material.color);
		Assert.Equal ("Scene_demo", Application.loadedLevelName);
		Assert.Equal ("infini", ApplicationModel.current.mode);
		Assert.Equal (100, ApplicationModel.current.scoreMax);
		Assert.Equal (7, ApplicationModel.current.tableauLettre.GetLength (1));
		Assert.Equal ("Scene", ApplicationModel.current.sceneDemo);
	}

	[Fact]
	public void SansRecordLeMenuNAfficheRienEtLAventureMeneAuxNiveaux () {
		DemarrerSansDemo ();
		Assert.Equal (string.Empty, Sur<Text> ("PalierMax").text);
		// The changed label lets escape prove that the menu sets its texts again when it is
		// reloaded.
		Sur<Text> ("Text1").text = "autre";

		Dit ("click Bouton2");

		Assert.Equal ("Niveaux", Application.loadedLevelName);
		Assert.Equal ("normal", ApplicationModel.current.mode);
		Dit ("escape");
		Assert.Equal ("Random Mode", Sur<Text> ("Text1").text);
	}

	[Fact]
	public void PasserLaDemoChargeLaSceneSuivante () {
		Hote.Demarrer ();
		Dit ("click Bouton2");
		// After Bouton2 the demo scene opens first, because this run did not turn the demo off.
		Assert.Equal ("Skip", Sur<Text> ("Passer").text);

		Dit ("click Passer");

		Assert.False (ApplicationModel.current.showDemo);
		Assert.Equal ("Niveaux", Application.loadedLevelName);
	}

	[Fact]
	public void UnNiveauOuvertRegleLaPartie () {
		DemarrerSansDemo (3);
		Dit ("click Bouton2");

		// With 3 passed at start-up, level 2 reads grey, level 3 reads white and slightly
		// enlarged, and level 4 is clear.
		Assert.Equal (Color.grey, Sur<Renderer> ("Niveau2").material.color);
		Assert.Equal (Color.clear, Sur<Renderer> ("Niveau4").material.color);
		Assert.Equal (Color.white, Sur<Renderer> ("Niveau3").material.color);
		Assert.Equal (1.025f, Hote.Trouver ("Niveau3").transform.localScale.x, 4);

		// A click on the clear level 4 leaves the grid loaded and the model still at 7 per row.
		Dit ("click Niveau4");
		Assert.Equal ("Niveaux", Application.loadedLevelName);
		Assert.Equal (7, ApplicationModel.current.nombreParLigne);

		Dit ("click Niveau3");

		ApplicationModel m = ApplicationModel.current;
		Assert.Equal ("Scene", Application.loadedLevelName);
		// Level 3 gives a 6 by 7 grid with a maximum of 210, and level 2 further down gives 7 by 7
		// with 245. Both keep y0 at -3.51, while x0 is only checked for level 3.
		Assert.Equal ((6, 7, 210f), (m.nombreParLigne, m.nombreParColonne, m.scoreMax));
		Assert.Equal (("action", 21), (m.actionTemps, m.nbActionsTemps));
		Assert.Equal ((10, 20), (m.nombreTentative, m.nombreTentativeMax));
		Assert.Equal (-2.09f, m.x0, 4);
		Assert.Equal (-3.51f, m.y0, 4);
		Assert.Equal ("normal", m.mode);

		Dit ("escape");
		Dit ("click Bouton2");
		Dit ("click Niveau2");
		m = ApplicationModel.current;
		Assert.Equal ((7, 7, 245f, "temps"), (m.nombreParLigne, m.nombreParColonne, m.scoreMax, m.actionTemps));
		Assert.Equal (-3.51f, m.y0, 4);
	}

	[Fact]
	public void EchapSauveLaSceneEtRevient () {
		DemarrerSansDemo ();
		Dit ("click Bouton2");
		Effacer ();

		Dit ("escape");

		// Escape from the level grid leaves the first and third Fichier flags set and the second
		// unset.
		Assert.Equal (new[] { true, false, true }, new[] { Fichier (0), Fichier (1), Fichier (2) });
		Assert.Equal ("Menu", Application.loadedLevelName);

		// The key still held on the next frames: the menu stays open.
		Input.held.Add (KeyCode.Escape);
		Dit ("wait 0.02");
		Assert.False (Engine.quitRequested);
	}

	[Fact]
	public void EchapDansLeJeuSauveSelonLeMode () {
		EntrerDansLeJeu ();
		Assert.Equal ("Scene", Application.loadedLevelName);
		Effacer ();
		Dit ("escape");
		// In the random game, escape sets the first two flags. After Niveau1, the adventure game
		// sets the first and third, so which file is written depends on the mode.
		Assert.Equal (new[] { true, true, false }, new[] { Fichier (0), Fichier (1), Fichier (2) });

		Dit ("click Bouton2");
		Dit ("click Niveau1");
		Effacer ();
		Dit ("escape");
		Assert.Equal (new[] { true, false, true }, new[] { Fichier (0), Fichier (1), Fichier (2) });
	}

	[Fact]
	public void EchapQuitteLeMenu () {
		Hote.Demarrer ();
		Effacer ();

		// On the menu, Dit returns false for escape, the engine is asked to quit, and the first
		// flag is still written.
		Assert.False (Dit ("escape"));

		Assert.True (Engine.quitRequested);
		Assert.True (Fichier (0));
	}

	[Fact]
	public void LaPauseSauveSaufVersLaScene () {
		Hote.Demarrer ();
		Effacer ();
		Dit ("pause");
		Assert.True (Fichier (0));

		Effacer ();
		// Once the return scene is set to Scene, pause followed by quit leaves the folder empty.
		Dit ("set Retour sceneRetour Scene");
		Dit ("pause");
		Dit ("quit");
		Assert.Empty (System.IO.Directory.GetFiles (dossier));
	}

	[Fact]
	public void LesJokersSeRechargent () {
		Hote.Demarrer ();
		ApplicationModel m = ApplicationModel.current;
		// Joker 1 and joker 2 are eleven minutes old and joker 3 is five minutes old, which gives
		// one recharge case, one case that reaches the top and one case that is too early.
		m.timeJoker1 = DateTime.Now.AddMinutes (-11);
		m.nombreJoker1 = 1;
		m.timeJoker2 = DateTime.Now.AddMinutes (-11);
		m.nombreJoker2 = 2;
		m.timeJoker3 = DateTime.Now.AddMinutes (-5);
		m.nombreJoker3 = 1;

		Dit ("wait 1");

		// Joker 1 goes from 1 to 2 and its clock restarts. Joker 2 goes from 2 to 3 and its clock
		// goes back to the default DateTime. Joker 3 keeps its count.
		Assert.Equal (2, m.nombreJoker1);
		Assert.True (m.timeJoker1 > DateTime.Now.AddMinutes (-1));
		Assert.Equal (3, m.nombreJoker2);
		Assert.Equal (new DateTime (), m.timeJoker2);
		Assert.Equal (1, m.nombreJoker3);
	}

	[Fact]
	public void LIndiceDepenseUnJokerEtMarqueLesBlocs () {
		EntrerDansLeJeu ();
		boutonSolution bouton = Sur<boutonSolution> ("boutonSolutionDragMot");
		Dit ("wait 1.1");
		// Before any solution exists, the button is at half scale with an empty title, and a click
		// leaves 3 jokers.
		Assert.Equal (0.5f, bouton.transform.localScale.x, 4);
		Assert.Equal (string.Empty, Sur<Text> ("boutonSolutionDragMotTitre").text);

		Dit ("click boutonSolutionDragMot");
		Assert.Equal (3, bouton.nombreJokerRestant);

		Block[] blocs = { Sur<Block> ("Block1"), Sur<Block> ("Block2") };
		Dit ("set boutonSolutionDragMot run true");
		Dit ("set boutonSolutionDragMot existSolution true");
		Dit ("set boutonSolutionDragMot typeSolution mot");
		Dit ("set boutonSolutionDragMot vecteurBlockSolution Block1,Block2");
		Dit ("wait 1.1");
		// Once a word solution over two blocks is set, the next frames bring the button to full
		// scale and show the count and the title.
		Assert.Equal (1f, bouton.transform.localScale.x, 4);
		Assert.Equal ("3", Sur<Text> ("boutonSolutionDragMotNombre").text);
		Assert.Equal ("Joker B", Sur<Text> ("boutonSolutionDragMotTitre").text);

		Dit ("click boutonSolutionDragMot");

		// The click spends one of joker 2 only, joker 1 stays at 3, and each listed block is
		// marked with the word solution.
		Assert.Equal (2, bouton.nombreJokerRestant);
		Assert.Equal (2, ApplicationModel.current.nombreJoker2);
		Assert.Equal (3, ApplicationModel.current.nombreJoker1);
		Assert.All (blocs, b => Assert.Equal ((true, "mot"), (b.solution, b.solutionType)));

		Dit ("set boutonSolutionDragMot run false");
		Dit ("wait 0.02");
		// Stopping run clears the stored solution on the next frame.
		Assert.False (bouton.existSolution);
		Assert.Null (bouton.vecteurBlockSolution);
	}

	[Fact]
	public void SansIndiceLeBoutonMontreZero () {
		ApplicationModel m = new ApplicationModel ();
		m.nombreJoker3 = 0;
		m.showDemo = false;
		m.synchroniseAppliToSave (0);
		Hote.Demarrer ();
		Dit ("click Bouton1");

		Dit ("wait 1.1");

		// With no joker 3 saved, its button sits at 0.7 scale and shows 0.
		Assert.Equal (0.7f, Hote.Trouver ("boutonSolutionSwapCouleur").transform.localScale.x, 4);
		Assert.Equal ("0", Sur<Text> ("boutonSolutionSwapCouleurNombre").text);
	}

	[Fact]
	public void LeMotSurgitPuisDisparait () {
		EntrerDansLeJeu ();
		Dit ("set MotPopUp texte top");
		Dit ("set MotPopUp popup true");

		Dit ("wait 0.4");
		// At 0.4 s the word is at full size with its "En" sprite. After another 1.1 s it has
		// shrunk to zero and lost the sprite.
		Assert.Equal (new Vector3 (1, 1, 1), Hote.Trouver ("MotPopUp").transform.localScale);
		Assert.Equal ("topEn", Sur<SpriteRenderer> ("MotPopUp").sprite.name);

		Dit ("wait 1.1");
		Assert.Equal (new Vector3 (0, 0, 0), Hote.Trouver ("MotPopUp").transform.localScale);
		Assert.Null (Sur<SpriteRenderer> ("MotPopUp").sprite);
	}

	[Fact]
	public void LeMotDeFinDePartieReste () {
		EntrerDansLeJeu ();
		Dit ("set MotPopUp jeuGagne perdu");
		Dit ("set MotPopUp popup true");

		Dit ("wait 2");

		// The "perdu" end word is still shown after 2 s, unlike the plain word.
		Assert.Equal (new Vector3 (1, 1, 1), Hote.Trouver ("MotPopUp").transform.localScale);
		Assert.Equal ("perduEn", Sur<SpriteRenderer> ("MotPopUp").sprite.name);
	}

	[Fact]
	public void LeTexteSurgitEnBleuPuisSEfface () {
		EntrerDansLeJeu ();
		Text texte = Sur<Text> ("TextePopUp");
		Dit ("set TextePopUp texte Bravo");
		Dit ("set TextePopUp popup true");

		Dit ("wait 1");
		// The text stays blue at size 100 for the first second, then is emptied with a font size
		// of 1.
		Assert.Equal (("Bravo", 100), (texte.text, texte.fontSize));
		Assert.Equal (Color.blue, texte.color);

		Dit ("wait 1");
		Assert.Equal ((string.Empty, 1), (texte.text, texte.fontSize));
	}

	[Fact]
	public void LeTexteDeFinDePartieGardeSaCouleur () {
		EntrerDansLeJeu ();
		Text texte = Sur<Text> ("TextePopUp");
		Dit ("set TextePopUp texte Gagne");
		Dit ("set TextePopUp jeuGagne gagne");
		Dit ("set TextePopUp popup true");
		Dit ("wait 2");
		// "gagne" keeps the text green after 2 s. Setting "fini" and showing it again turns it red
		// on the next frame.
		Assert.Equal (("Gagne", Color.green), (texte.text, texte.color));

		Dit ("set TextePopUp jeuGagne fini");
		Dit ("set TextePopUp popup true");
		Dit ("wait 0.02");
		Assert.Equal (Color.red, texte.color);
	}

	[Fact]
	public void LEclairVaDeLObjetASaCible () {
		EntrerDansLeJeu ();
		LineRenderer ligne = Sur<LineRenderer> ("Lightning");
		Vector3 avant = ligne.GetPosition (2);

		Dit ("wait 0.02");

		// The ends are fixed at the origin and at (4, 2, 0). Inner point i stays within 0.4 of (i,
		// i/2) on that line, for example (2, 1) for i = 2, and it moves from frame to frame.
		Assert.Equal (new Vector3 (0, 0, 0), ligne.GetPosition (0));
		Assert.Equal (new Vector3 (4, 2, 0), ligne.GetPosition (4));
		for (int i = 1; i < 4; i++) {
			Vector3 p = ligne.GetPosition (i);
			Assert.InRange (p.x, i - 0.4f, i + 0.4f);
			Assert.InRange (p.y, i / 2f - 0.4f, i / 2f + 0.4f);
			Assert.Equal (0, p.z);
		}
		Assert.NotEqual (avant, ligne.GetPosition (2));
	}

	[Fact]
	public void LeDoigtLaisseUneTrace () {
		EntrerDansLeJeu ();
		LineRenderer ligne = Sur<LineRenderer> ("Ligne");

		Dit ("hold 400 300");
		Dit ("hold 460 330");

		Assert.Equal (2, ligne.positionCount);
		// The two touches map 60 pixels to one unit on both axes: (400, 300) becomes (0, 0) and
		// (460, 330) becomes (1, 0.5), drawn at z = -9. One frame without touch clears the line.
		Assert.Equal (new Vector3 (0, 0, -9), ligne.GetPosition (0));
		Assert.Equal (new Vector3 (1, 0.5f, -9), ligne.GetPosition (1));
		Dit ("wait 0.02");
		Assert.Equal (0, ligne.positionCount);
	}

	[Fact]
	public void LaParticuleDisparaitApresSaDuree () {
		EntrerDansLeJeu ();
		Particule particule = Sur<Particule> ("Particule");

		Dit ("wait 0.9");
		// The particle is still alive at 0.9 s, but by 1.1 s it is destroyed and removed from the
		// engine's object list.
		Assert.True (particule);
		Dit ("wait 0.2");
		Assert.False (particule);
		Assert.DoesNotContain (particule.gameObject, Engine.objects);
	}
}
