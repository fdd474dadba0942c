/*
 * Shows a localized image pop-up. When popup is set with a non-empty texte, Update starts the
 * affichage coroutine. It picks a sprite from texte (praise or step words), then from jeuGagne
 * (end-of-game states), grows the object from zero to its scene scale, holds it, and hides it
 * again. The action flag stops a second coroutine from starting while one runs. Clearing popup and
 * action at the end lets the next request fire, and the end states gagne, perdu and fini stay on
 * screen.
 */
using UnityEngine;
using System.Collections;

public class MotPopUpScript : MonoBehaviour {

	public bool popup;
	public string jeuGagne;
	public string texte;
	/// <summary>
	/// True while affichage runs; Update checks it so only one animation plays at a time.
	/// </summary>
	private bool action = false;
	/// <summary>
	/// Scale set in the scene, captured in Start as the size the pop-up grows to.
	/// </summary>
	private Vector3 scaleto;

	/// <summary>
	/// One sprite per message in French; the En and Es rows below hold the same messages in English
	/// and Spanish, chosen by ApplicationModel.current.langage.
	/// </summary>
	public Sprite top, superbe, splendide, magnifique, palier, action_3, gagne, perdu, fini, pasdesolution;
	public Sprite topEn, superbeEn, splendideEn, magnifiqueEn, palierEn, action_3En, gagneEn, perduEn, finiEn, pasdesolutionEn;
    public Sprite topEs, superbeEs, splendideEs, magnifiqueEs, palierEs, action_3Es, gagneEs, perduEs, finiEs, pasdesolutionEs;

	void Start () {

		// Capture the designed scale before collapsing it to zero, since affichage treats a zero
		// scale as the hidden state it animates from.
		scaleto = transform.localScale;
		transform.localScale = new Vector3 (0, 0, 0);
	}

	// Update is called once per frame
	void Update () {

		if (popup && !action && texte != string.Empty)
			StartCoroutine ("affichage");
	}

	private IEnumerator affichage() {

		action = true;

		Vector3 scalefrom = new Vector3 (0, 0, 0);

		float time = 0;

		// Each texte block sets the sprite for the current language; a language other than fr, en
		// or es leaves the previous sprite in place.
		if (texte == "top") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = top;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = topEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = topEs;
		}

		if (texte == "superbe") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = superbe;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = superbeEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = superbeEs;
		}

		if (texte == "splendide") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = splendide;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = splendideEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = splendideEs;
		}

		if (texte == "magnifique") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = magnifique;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = magnifiqueEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = magnifiqueEs;
		}

		if (texte == "palier") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = palier;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = palierEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = palierEs;
		}

		if (texte == "3 actions") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = action_3;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = action_3En;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = action_3Es;
		}

		// The jeuGagne checks come after the texte checks, so an end state overrides any praise
		// sprite chosen above.
		if (jeuGagne == "pasdesolution") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = pasdesolution;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = pasdesolutionEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = pasdesolutionEs;
		}

		if (jeuGagne == "gagne") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = gagne;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = gagneEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = gagneEs;
		}

		if (jeuGagne == "perdu") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = perdu;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = perduEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = perduEs;
		}

		if (jeuGagne == "fini") {

			if (ApplicationModel.current.langage == "fr") 
				GetComponent<SpriteRenderer>().sprite = fini;

			if (ApplicationModel.current.langage == "en") 
				GetComponent<SpriteRenderer>().sprite = finiEn;

            if (ApplicationModel.current.langage == "es")
                GetComponent<SpriteRenderer>().sprite = finiEs;
		}

		// The grow animation runs only from a collapsed state, so an end-state pop-up left at full
		// scale just has its sprite swapped on later calls.
		if (transform.localScale == scalefrom && texte != string.Empty) {
			
			while (time <= 1) {

				// Speed factor 3 makes time reach 1 in about a third of a second, roughly 20
				// frames at 60 fps; Lerp clamps values past 1, so the last step lands exactly on
				// scaleto.
				time += Time.deltaTime * 3;

				transform.localScale = Vector3.Lerp (scalefrom, scaleto, time);
			
				yield return null;
			}

			time = 0;

			// Hold the pop-up at full size for about one second before deciding whether to hide
			// it.
			while (time <= 1) {

				time += Time.deltaTime;

				yield return null;
			}

		}

		// Only non-final messages are collapsed and cleared; gagne, perdu and fini remain visible.
		if (jeuGagne != "gagne" && jeuGagne != "perdu" && jeuGagne != "fini") {
		
			transform.localScale = scalefrom;
			GetComponent<SpriteRenderer>().sprite = null;
		}

		popup = false;
		action = false;		
	}

}
