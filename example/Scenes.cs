/*
 * Engine.LoadScene calls Construire through the hook set by Hote.Demarrer, just after clearing the
 * old scene, so each object made here joins the new scene at once and its scripts start on the
 * next frame, in the order they were added. Names are the ones Hote's commands look up, as in
 * click Bouton1. A name with no builder, like Vide, leaves the scene empty.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of each scene, named as the scripts look them up, with the values the
/// inspector would give them; sprites are blank placeholders named after their fields.
/// </summary>
public static class Scenes {

	public static void Construire (string nom) {

		if (nom == "Menu")
			Menu ();

		if (nom == "Scene_demo")
			Demo ();

		if (nom == "Niveaux")
			Niveaux ();

		if (nom == "Scene")
			Jeu ();
	}

	private static void Menu () {

		// Bouton1 and Bouton2 are what the click command targets; each gets OnMouseOver for that
		// one frame.
		foreach (string nom in new string[] { "Bouton1", "Bouton2" }) {
			GameObject bouton = new GameObject (nom);
			bouton.AddComponent<boutonMenu> ();
			bouton.AddComponent<Renderer> ();
		}
		// PalierMax starts last, so the model that it sets up is the one that stays.
		foreach (string nom in new string[] { "Text1", "Text2", "PalierMax" }) {
			GameObject texte = new GameObject (nom);
			texte.AddComponent<boutonMenu> ();
			texte.AddComponent<Text> ();
		}
		Retour ("quitter");
	}

	private static void Demo () {

		GameObject passer = Texte ("Passer", "Passer", 14).gameObject;
		passer.AddComponent<Passer> ();
		passer.AddComponent<traductionText> ();
		Texte ("Titre", "Demonstration", 14).gameObject.AddComponent<traductionText> ();
		Retour ("Menu");
	}

	private static void Niveaux () {

		for (int i = 1; i <= 26; i++) {
			GameObject niveau = new GameObject ("Niveau" + i);
			niveau.AddComponent<boutonNiveau> ();
			niveau.AddComponent<Renderer> ();
		}
		Texte ("Titre", "NIVEAUX", 14).gameObject.AddComponent<traductionText> ();
		Retour ("Menu");
	}

	private static void Jeu () {

		// The one array of three blocks is handed to all four hint buttons, so every button marks
		// the same blocks.
		Block[] blocs = new Block[3];
		for (int i = 0; i < blocs.Length; i++)
			blocs[i] = new GameObject ("Block" + (i + 1)).AddComponent<Block> ();

		string[] boutons = { "boutonSolutionDragCouleur", "boutonSolutionDragMot", "boutonSolutionSwapCouleur", "boutonSolutionSwapMot" };
		// The joker counts are read from ApplicationModel.current when Scene is built, so a null
		// model throws here.
		int[] jokers = { ApplicationModel.current.nombreJoker1, ApplicationModel.current.nombreJoker2, ApplicationModel.current.nombreJoker3, ApplicationModel.current.nombreJoker4 };
		for (int i = 0; i < boutons.Length; i++) {
			GameObject bouton = new GameObject (boutons[i]);
			boutonSolution solution = bouton.AddComponent<boutonSolution> ();
			bouton.AddComponent<Renderer> ();
			solution.nombreJokerRestant = jokers[i];
			solution.nbJoker = Texte (boutons[i] + "Nombre", string.Empty, 80);
			solution.titreJoker = Texte (boutons[i] + "Titre", "Joker " + "ABCD"[i], 40);
			solution.vecteurBlockSolution = blocs;
		}

		GameObject popup = new GameObject ("MotPopUp");
		popup.AddComponent<SpriteRenderer> ();
		MotPopUpScript mot = popup.AddComponent<MotPopUpScript> ();
		// Each public Sprite field gets a blank sprite named after it, so a sprite name that
		// Afficher prints shows which field it came from.
		foreach (FieldInfo champ in typeof(MotPopUpScript).GetFields ())
			if (champ.FieldType == typeof(Sprite))
				champ.SetValue (mot, new Sprite { name = champ.Name });

		Texte ("TextePopUp", string.Empty, 1).gameObject.AddComponent<TextScript> ();

		GameObject eclair = new GameObject ("Lightning");
		eclair.AddComponent<LineRenderer> ().positionCount = 5;
		Lightning lightning = eclair.AddComponent<Lightning> ();
		lightning.targetObject = new GameObject ("LightningCible");
		lightning.targetObject.transform.localPosition = new Vector3 (4, 2, 0);

		GameObject ligne = new GameObject ("Ligne");
		ligne.AddComponent<Ligne2> ().lineRender = ligne.AddComponent<LineRenderer> ();

		new GameObject ("Particule").AddComponent<Particule> ();

		// Camera.main finds this camera. With orthographicSize 5 and 600 pixels high, a pixel is
		// 10/600 units, so the screen point of hold 400 300 maps to (0, 0, -10).
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.localPosition = new Vector3 (0, 0, -10);

		Retour ("Menu");
	}

	private static Text Texte (string nom, string texte, int taille) {

		Text t = new GameObject (nom).AddComponent<Text> ();
		t.text = texte;
		t.fontSize = taille;
		return t;
	}

	private static void Retour (string sceneRetour) {

		// Each scene gets a Retour object whose RevenirArriere holds the scene to go back to; the
		// menu's value is quitter.
		new GameObject ("Retour").AddComponent<RevenirArriere> ().sceneRetour = sceneRetour;
	}
}
