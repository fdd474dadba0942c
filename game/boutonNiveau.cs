/*
 * Acts as one button on a level-selection screen. Start works out the level number from the last
 * one or two characters of the object's name and caches the original scale and colour. Each frame,
 * Update compares that number with the shared ApplicationModel.current.level: lower levels turn
 * grey, higher ones take Color.clear, and the equal one keeps its colour and grows slightly. A
 * left click on a level at or below ApplicationModel.current.level writes that level's grid size,
 * maximum score, limit type and attempt counts into ApplicationModel.current, then loads the scene
 * named in scene.
 */
using UnityEngine;

public class boutonNiveau : MonoBehaviour
{
		/// <summary>
		/// Compared with ApplicationModel.current.level in Update and OnMouseOver; Start overwrites
		/// it from the object name when the name has 7 or 8 characters, otherwise the Inspector
		/// value stays.
		/// </summary>
		public int numeroLevel;
		/// <summary>
		/// Start always sets this to "Scene", so any Inspector value is replaced before a click can
		/// use it.
		/// </summary>
		public string scene;
		
		//animation du survol
		private Vector3 myScale;
		/// <summary>
		/// Captured in Start; Update rebuilds both scale and colour from these every frame, so
		/// changes made to the transform or material elsewhere are undone on the next frame.
		/// </summary>
		private Color myColor;
		// Use this for initialization
		void Start ()
		{
				// Cached once so the enlargement in Update adds 0.025 to the original scale
				// instead of growing a little more each frame.
				myScale = transform.localScale;
				myColor = transform.GetComponent<Renderer> ().material.color;
				// A 7-character name yields a one-digit level from its last character, so a name
				// ending in 4 gives 4; int.Parse throws a FormatException if that character is not
				// a digit.
				if (gameObject.name.Length == 7) {
					numeroLevel = int.Parse (gameObject.name.Substring (gameObject.name.Length - 1)); // prend le dernier char du nom de l'objet
				}
				// An 8-character name yields its last two characters, so a name ending in 12 gives
				// 12 and one ending in 07 gives 7. Any other name length leaves numeroLevel as it
				// was.
				if (gameObject.name.Length == 8) {
					numeroLevel = int.Parse (gameObject.name.Substring (gameObject.name.Length - 2)); // prend les 2 derniers char 
				}
				// Every button loads the same scene; the chosen level is told apart only by the
				// values written to ApplicationModel.current before loading.
				scene = "Scene";

				// Resets the shared mode as each button starts; the click handler sets it again
				// before loading.
				ApplicationModel.current.mode = "normal";
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Exactly one of the three branches runs each frame, since the comparisons cover
				// less, greater and equal. Each branch sets the scale, so a button enlarged as the
				// current level shrinks back as soon as ApplicationModel.current.level changes.
				if (numeroLevel < ApplicationModel.current.level) {
						transform.GetComponent<Renderer> ().material.color = Color.grey;
						transform.localScale = myScale;
				}
				if (numeroLevel > ApplicationModel.current.level) {
						// Levels above the current one get Color.clear, whose red, green, blue and
						// alpha are all zero.
						transform.GetComponent<Renderer> ().material.color = Color.clear;
						transform.localScale = myScale;
				}
				if (numeroLevel == ApplicationModel.current.level) {
						transform.GetComponent<Renderer> ().material.color = myColor;
						// The enlargement adds 0.025 to each axis rather than multiplying, so a
						// scale of 1 becomes 1.025 and a scale of 2 becomes 2.025.
						transform.localScale = new Vector3 (myScale.x + 0.025f, myScale.y + 0.025f, myScale.z + 0.025f);
				}
		}

		void OnMouseOver ()
		{
				// OnMouseOver runs every frame the pointer is over the collider, but
				// GetMouseButtonDown is true only on the frame the left button goes down, so one
				// click launches once. Buttons numbered above ApplicationModel.current.level
				// ignore clicks.
				if (Input.GetMouseButtonDown (0) && numeroLevel <= ApplicationModel.current.level) {
						// A zero attempt count is raised to 10 before the level settings are
						// applied; level 26 then replaces it with 1, and every other level keeps
						// the stored count.
						if (ApplicationModel.current.nombreTentative == 0) {
								ApplicationModel.current.nombreTentative = 10;
						}

						//petits
						if (numeroLevel == 26) {
								ApplicationModel.current.nombreParLigne = 3;
								ApplicationModel.current.nombreParColonne = 3;
								// scoreMax is always 5 per grid cell, computed from the two sizes
								// just set: here 5 × 3 × 3 = 45.
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 60;
			
								// Only level 26 sets both the current and maximum attempt counts
								// to 1, overriding the 10 set above.
								ApplicationModel.current.nombreTentative = 1;
								ApplicationModel.current.nombreTentativeMax = 1;
						}
						if (numeroLevel == 25) {
								ApplicationModel.current.nombreParLigne = 4;
								ApplicationModel.current.nombreParColonne = 3;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// In "action" levels the limit is a tenth of scoreMax, truncated
								// to an int: 5 × 3 × 4 = 60 gives 6.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 24) {
								ApplicationModel.current.nombreParLigne = 5;
								ApplicationModel.current.nombreParColonne = 3;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								// In "temps" levels the limit is fixed instead: 60 for levels 26
								// to 20, and 90 for level 18 and below.
								ApplicationModel.current.nbActionsTemps = 60;

								// Every level except 26 sets nombreTentativeMax to 20 and leaves
								// nombreTentative unchanged.
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 23) {
								ApplicationModel.current.nombreParLigne = 6;
								ApplicationModel.current.nombreParColonne = 3;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 3 × 6 = 90, so the action limit is 9.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 22) {
								ApplicationModel.current.nombreParLigne = 7;
								ApplicationModel.current.nombreParColonne = 3;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 60;

								ApplicationModel.current.nombreTentativeMax = 20;
						}

						//moyens
						if (numeroLevel == 21) {
								ApplicationModel.current.nombreParLigne = 3;
								ApplicationModel.current.nombreParColonne = 4;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 4 × 3 = 60 and an action limit of 6, the same values as
								// level 25 with the two sizes swapped.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 20) {
								ApplicationModel.current.nombreParLigne = 4;
								ApplicationModel.current.nombreParColonne = 4;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 60;

								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 19) {
								ApplicationModel.current.nombreParLigne = 5;
								ApplicationModel.current.nombreParColonne = 4;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 4 × 5 = 100, action limit 10.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 18) {
								ApplicationModel.current.nombreParLigne = 6;
								ApplicationModel.current.nombreParColonne = 4;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								// The first "temps" level with 90 rather than 60; scoreMax is 5 ×
								// 4 × 6 = 120.
								ApplicationModel.current.nbActionsTemps = 90;
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 17) {
								ApplicationModel.current.nombreParLigne = 7;
								ApplicationModel.current.nombreParColonne = 4;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 4 × 7 = 140, action limit 14.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}

						//grands
						if (numeroLevel == 16) {
								ApplicationModel.current.nombreParLigne = 3;
								ApplicationModel.current.nombreParColonne = 5;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;

								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 15) {
								ApplicationModel.current.nombreParLigne = 4;
								ApplicationModel.current.nombreParColonne = 5;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 5 × 4 = 100, action limit 10.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 14) {
								ApplicationModel.current.nombreParLigne = 5;
								ApplicationModel.current.nombreParColonne = 5;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 13) {
								ApplicationModel.current.nombreParLigne = 6;
								ApplicationModel.current.nombreParColonne = 5;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 5 × 6 = 150, action limit 15.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 12) {
								ApplicationModel.current.nombreParLigne = 7;
								ApplicationModel.current.nombreParColonne = 5;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;

								ApplicationModel.current.nombreTentativeMax = 20;
						}

						//tres grands
						if (numeroLevel == 11) {
								ApplicationModel.current.nombreParLigne = 3;
								ApplicationModel.current.nombreParColonne = 6;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 6 × 3 = 90, action limit 9.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 10) {
								ApplicationModel.current.nombreParLigne = 4;
								ApplicationModel.current.nombreParColonne = 6;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 9) {
								ApplicationModel.current.nombreParLigne = 5;
								ApplicationModel.current.nombreParColonne = 6;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 6 × 5 = 150, action limit 15.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 8) {
								ApplicationModel.current.nombreParLigne = 6;
								ApplicationModel.current.nombreParColonne = 6;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;

								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 7) {
								ApplicationModel.current.nombreParLigne = 7;
								ApplicationModel.current.nombreParColonne = 6;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 6 × 7 = 210, action limit 21.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}

						//gigantes
						if (numeroLevel == 6) {
								ApplicationModel.current.nombreParLigne = 3;
								ApplicationModel.current.nombreParColonne = 7;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 5) {
								ApplicationModel.current.nombreParLigne = 4;
								ApplicationModel.current.nombreParColonne = 7;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 7 × 4 = 140, action limit 14.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 4) {
								ApplicationModel.current.nombreParLigne = 5;
								ApplicationModel.current.nombreParColonne = 7;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 3) {
								ApplicationModel.current.nombreParLigne = 6;
								ApplicationModel.current.nombreParColonne = 7;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// 5 × 7 × 6 = 210, action limit 21.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 2) {
								ApplicationModel.current.nombreParLigne = 7;
								// Same 7 x 7 grid as level 1, here with a time limit instead of a
								// move limit.
								ApplicationModel.current.nombreParColonne = 7;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "temps";
								ApplicationModel.current.nbActionsTemps = 90;

								ApplicationModel.current.nombreTentativeMax = 20;
						}
						if (numeroLevel == 1) {
								ApplicationModel.current.nombreParLigne = 7;
								ApplicationModel.current.nombreParColonne = 7;
								ApplicationModel.current.scoreMax = 5 * ApplicationModel.current.nombreParColonne * ApplicationModel.current.nombreParLigne;
								ApplicationModel.current.actionTemps = "action";
								// The largest grid: 5 × 7 × 7 = 245, and 245 / 10 truncates to an
								// action limit of 24.
								ApplicationModel.current.nbActionsTemps = (int)(ApplicationModel.current.scoreMax / 10);
			
								ApplicationModel.current.nombreTentativeMax = 20;
						}
			
						
						// These lines run for every launched level, including a number outside 1
						// to 26 that matches no branch above; in that case the grid sizes and
						// limits already stored in ApplicationModel.current are reused.
						ApplicationModel.current.h = 0.82f;
						ApplicationModel.current.mode = "normal";
						// Must follow the branches because it reads the sizes they just wrote. x0
						// falls by about 0.42 for each nombreParLigne above 3: 3 gives -0.83 and 7
						// gives about -2.51. y0 follows nombreParColonne the same way and then
						// subtracts 1: 3 gives -1.83 and 7 about -3.51.
						ApplicationModel.current.x0 = -0.83f + -0.42000002f * (ApplicationModel.current.nombreParLigne - 3);
						ApplicationModel.current.y0 = -0.83f + -0.42000002f * (ApplicationModel.current.nombreParColonne - 3) - 1;

						// Runs last, so the scene loads only after every value in
						// ApplicationModel.current has been written for the chosen level.
						Application.LoadLevel (scene);
				}
		}
}
