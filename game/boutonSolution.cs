/*
 * Drives a joker button whose size and labels show whether a solution is on offer and how many
 * jokers remain. existSolution, run, vecteurBlockSolution and typeSolution are public and only
 * ever cleared here, so they are filled in from outside. A click on an offered solution only sets
 * getSolution; the next Update spends one joker, lowers the ApplicationModel counter matching the
 * object's name, and flags each listed block with the solution type. While run is false, Update
 * clears all solution state every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class boutonSolution : MonoBehaviour
{
		//s'assurer qu'on n'a pas 2 objet boutonSolution en même temps
		public bool existSolution;
		public bool pasDeSolution;//on a trouvé mais pas de solution => um  "joker" de plus 
		public bool getSolution;
		/// <summary>
		/// While this is false, Update wipes the offered solution every frame, so a solution set
		/// from outside survives only while run is true.
		/// </summary>
		public bool run; //etat boue
		public Block[] vecteurBlockSolution;
		public string typeSolution;

		private Vector3 myScale;
		private string titre;

		public int nombreJokerRestant;

		public Text nbJoker;
		public Text titreJoker;

		/// <summary>
		/// Each flag stops its coroutine from running twice at once; a call made while one is
		/// already running ends immediately.
		/// </summary>
		private bool boolChangeTaille;
		private bool boolChangeCouleur;
		private bool boolSol; //on ne reset oas la solution sie elle a été commandé
	
		// Use this for initialization
		void Start ()
		{
				existSolution = false;
				getSolution = false;
				pasDeSolution = false;
				run = false;
				myScale = transform.localScale;
				nbJoker.text = string.Empty;
				// Keeps the scene's title text so Update can blank titreJoker and later restore
				// it.
				titre = titreJoker.text;
		}
	
		// Update is called once per frame
		void Update ()
		{				
				//gestion de l'affichage en fonction de l'etat du bouton
				if (!existSolution && nombreJokerRestant != 0) {
						// With no solution and jokers left, the button shrinks to half scale from
						// the full cached scale. The scale check is exact, so a new coroutine is
						// requested each frame until the target is reached; the boolChangeTaille
						// guard ends the extra ones at once.
						if (transform.localScale != new Vector3 (myScale.x * 0.5f, myScale.y * 0.5f, myScale.z * 0.5f)) {
								StartCoroutine (changeTaille (myScale, new Vector3 (myScale.x * 0.5f, myScale.y * 0.5f, myScale.z * 0.5f)));
						}
						nbJoker.text = string.Empty;
						titreJoker.text = string.Empty;
						nbJoker.fontSize = 80;
				}
				// Checked independently of existSolution: with no jokers the button sits at 70%
				// scale and shows 0 in a smaller font.
				if (nombreJokerRestant == 0) {
						if (transform.localScale != new Vector3 (myScale.x * 0.7f, myScale.y * 0.7f, myScale.z * 0.7f)) {
								StartCoroutine (changeTaille (transform.localScale, new Vector3 (myScale.x * 0.7f, myScale.y * 0.7f, myScale.z * 0.7f)));
						}
						nbJoker.text = string.Empty + nombreJokerRestant;
						nbJoker.fontSize = 40;
						titreJoker.text = string.Empty;
				}
				// Offered state: full scale, the count at font size 80 and the saved title
				// restored.
				if (existSolution && nombreJokerRestant != 0) {
						if (transform.localScale != myScale) {
								StartCoroutine (changeTaille (new Vector3 (myScale.x * 0.5f, myScale.y * 0.5f, myScale.z * 0.5f), myScale));
						}

						nbJoker.text = string.Empty + nombreJokerRestant;
						nbJoker.fontSize = 80;
						titreJoker.text = titre;
						if (nombreJokerRestant != 0) {
								nbJoker.color = Color.white;
						}
				}
		
				// Consumes a pending click, one joker each time; Mathf.Max keeps the counts from
				// going below 0.
				if (getSolution && nombreJokerRestant > 0) {
						boolSol = true;
						nombreJokerRestant = Mathf.Max (0, nombreJokerRestant - 1);
						// The object's name selects which of the four ApplicationModel joker
						// counters is spent, and a name matching none spends only the local count.
						// When a counter reaches 0, the current local time goes into the matching
						// timeJoker field.
						if (gameObject.name == "boutonSolutionDragCouleur") {
								ApplicationModel.current.nombreJoker1 = Mathf.Max (0, ApplicationModel.current.nombreJoker1 - 1);
								if (ApplicationModel.current.nombreJoker1 == 0) {
										ApplicationModel.current.timeJoker1 = System.DateTime.Now;
								}
						}
						if (gameObject.name == "boutonSolutionDragMot") {
								ApplicationModel.current.nombreJoker2 = Mathf.Max (0, ApplicationModel.current.nombreJoker2 - 1);
								if (ApplicationModel.current.nombreJoker2 == 0) {
										ApplicationModel.current.timeJoker2 = System.DateTime.Now;
								}
						}
						if (gameObject.name == "boutonSolutionSwapCouleur") {
								ApplicationModel.current.nombreJoker3 = Mathf.Max (0, ApplicationModel.current.nombreJoker3 - 1);
								if (ApplicationModel.current.nombreJoker3 == 0) {
										ApplicationModel.current.timeJoker3 = System.DateTime.Now;
								}
						}
						if (gameObject.name == "boutonSolutionSwapMot") {
								ApplicationModel.current.nombreJoker4 = Mathf.Max (0, ApplicationModel.current.nombreJoker4 - 1);
								if (ApplicationModel.current.nombreJoker4 == 0) {
										ApplicationModel.current.timeJoker4 = System.DateTime.Now;
								}
						}

			
						if (vecteurBlockSolution != null) {
								foreach (Block b in vecteurBlockSolution) {
										// Unity's bool conversion skips null entries and destroyed
										// blocks.
										if (b) {
												b.solution = true;
												b.solutionType = typeSolution;
										}
								}
						}

						getSolution = false;
				}
				// This comes after the click handling, so a click consumed in this frame still
				// flags its blocks before the state is cleared.
				if (!run) {
						existSolution = false;
						getSolution = false;
						pasDeSolution = false;
						vecteurBlockSolution = null;

						boolSol = false;
				}
		}

		void OnMouseOver ()
		{
				// boolSol blocks a second click from spending another joker on the same solution
				// until run goes false and clears it.
				if (Input.GetMouseButtonDown (0) && existSolution && !boolSol) {
						getSolution = true;
				}
		}

		/// <summary>
		/// Time grows by each frame's deltaTime until it reaches 1, so the blend takes about one
		/// second; Vector3.Lerp clamps t, so the last frame lands exactly on the target even if
		/// time overshoots 1.
		/// </summary>
		private IEnumerator changeTaille (Vector3 myscalefrom, Vector3 myscaleto)
		{
				if (!boolChangeTaille) {
						boolChangeTaille = true;
            
						float time = 0F;
						while (time < 1.0f) {
								time += Time.deltaTime;//multiplié par le temps entre les frames
								transform.localScale = Vector3.Lerp (myscalefrom, myscaleto, time);
								yield return null;
						}
						boolChangeTaille = false;
				}
		}
	
		/// <summary>
		/// Applies the same one-second pattern as changeTaille to the renderer's material colour,
		/// with its own guard flag.
		/// </summary>
		private IEnumerator changeCouleur (Color couleurfrom, Color couleurto)
		{
				if (!boolChangeCouleur) {
						boolChangeCouleur = true;
            
						float time = 0F;
						while (time < 1.0f) {
								time += Time.deltaTime;//multiplié par le temps entre les frames
								transform.GetComponent<Renderer> ().material.color = Color.Lerp (couleurfrom, couleurto, time);
								yield return null;
						}
						boolChangeCouleur = false;
				}
		}
}
