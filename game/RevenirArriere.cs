/*
 * Handles leaving a scene and keeps jokers refilling. Escape, pausing and quitting save through
 * ApplicationModel.current.synchroniseAppliToSave, with a slot picked by scene: 0 for Menu and
 * Scene_demo, 1 for Scene in infini mode, and 2 for Scene in normal mode and for Niveaux. Escape
 * then either quits the application or resets the menu button targets and labels and loads
 * sceneRetour. RefreshJoker runs every 300 seconds and adds one use to each joker whose ten-minute
 * timer has run out, up to three.
 */
using UnityEngine;
using System;

public class RevenirArriere : MonoBehaviour {

	/// <summary>
	/// Set per scene: the value quitter makes Escape close the application, and any other value is
	/// the scene name Escape loads.
	/// </summary>
	public string sceneRetour = string.Empty;

	/// <summary>
	/// Never assigned, so it keeps DateTime's default value; the joker code uses it as the marker
	/// for a timer that is not running.
	/// </summary>
	private DateTime t0;

	// Use this for initialization
	void Start () {
	
		// The first refill check runs one second after the scene starts, then every five minutes,
		// so a joker may be granted up to about five minutes after its ten-minute wait ends.
		InvokeRepeating("RefreshJoker", 1f, 300f );
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)) {

			if (sceneRetour == "quitter") {

				if (Application.loadedLevelName == "Menu") {

					ApplicationModel.current.synchroniseAppliToSave(0);
				}

				if (Application.loadedLevelName == "Scene") {
						
					if (ApplicationModel.current.mode == "infini") {

						ApplicationModel.current.synchroniseAppliToSave(1);
					}

					if (ApplicationModel.current.mode == "normal") {

						ApplicationModel.current.synchroniseAppliToSave(2);
					}
				}

				if (Application.loadedLevelName == "Scene_demo") {

					ApplicationModel.current.synchroniseAppliToSave(0);
				}

				if (Application.loadedLevelName == "Niveaux") {

					ApplicationModel.current.synchroniseAppliToSave(2);
				}

				Application.Quit();
			}

			if (sceneRetour != "quitter") {

				if (Application.loadedLevelName == "Menu") {

					ApplicationModel.current.synchroniseAppliToSave(0);
				}

				if (Application.loadedLevelName == "Scene") {

					if (ApplicationModel.current.mode == "infini") {

						ApplicationModel.current.synchroniseAppliToSave(1);
					}

					if (ApplicationModel.current.mode == "normal") {

						ApplicationModel.current.synchroniseAppliToSave(2);
					}
				}

				if (Application.loadedLevelName == "Scene_demo") {

					ApplicationModel.current.synchroniseAppliToSave(0);
				}

				if (Application.loadedLevelName == "Niveaux") {

					ApplicationModel.current.synchroniseAppliToSave(2);
				}

				// Put the menu buttons back on the two game modes before returning, so a menu
				// scene reading these fields shows the default choices.
				ApplicationModel.current.sceneBouton1 = "Scene";
				ApplicationModel.current.sceneBouton2 = "Niveaux";
				ApplicationModel.current.textBouton1 =  GestionLangue.traduction("Mode Aleatoire", ApplicationModel.current.langage);
				ApplicationModel.current.textBouton2 =  GestionLangue.traduction("Mode Aventure", ApplicationModel.current.langage);

				Application.LoadLevel (sceneRetour);
			}
		}
	}

	public void OnApplicationPause(bool pauseStatus)
	{
		// Scripts whose return target is Scene skip saving on pause and on quit.
		if (sceneRetour == "Scene")
			return;

		// Save only when the app goes into the background, not when it resumes.
		if (pauseStatus) {

			if (Application.loadedLevelName == "Menu") {

				ApplicationModel.current.synchroniseAppliToSave(0);
			}

			if (Application.loadedLevelName == "Scene") {
				
				if (ApplicationModel.current.mode == "infini") {
					
					ApplicationModel.current.synchroniseAppliToSave(1);
				}

				if (ApplicationModel.current.mode == "normal") {
					
					ApplicationModel.current.synchroniseAppliToSave(2);
				}
			}
			
			if (Application.loadedLevelName == "Scene_demo") {
				
				ApplicationModel.current.synchroniseAppliToSave(0);
			}
			
			if (Application.loadedLevelName == "Niveaux") {
				
				ApplicationModel.current.synchroniseAppliToSave(2);
			}
		}
	}

	public void OnApplicationQuit()
	{
		if (sceneRetour == "Scene")
			return;

		if (Application.loadedLevelName == "Menu") {

			ApplicationModel.current.synchroniseAppliToSave(0);
		}
		
		if (Application.loadedLevelName == "Scene") {
			
			if (ApplicationModel.current.mode == "infini") {
				
				ApplicationModel.current.synchroniseAppliToSave(1);
			}

			if (ApplicationModel.current.mode == "normal") {
				
				ApplicationModel.current.synchroniseAppliToSave(2);
			}
		}
		
		if (Application.loadedLevelName == "Scene_demo") {
			
			ApplicationModel.current.synchroniseAppliToSave(0);
		}
		
		if (Application.loadedLevelName == "Niveaux") {
			
			ApplicationModel.current.synchroniseAppliToSave(2);
		}
	}

	/// <summary>
	/// Returns true as soon as one field of the chosen slot differs between the saved copy
	/// (saveJeu0, saveJeu1 or saveJeu2 .courant) and ApplicationModel.current. Slot 0 covers
	/// settings and jokers, 1 the infinite-mode record and highest step, and 2 attempts and level;
	/// any other i returns false.
	/// </summary>
	private bool checkSave(int i){

		if (i == 0) {
		
			if (saveJeu0.courant.showDemo != ApplicationModel.current.showDemo)
				return true;

			if (saveJeu0.courant.langage != ApplicationModel.current.langage)
				return true;

			if (saveJeu0.courant.nombrePartie != ApplicationModel.current.nombrePartie)
				return true;

			if (saveJeu0.courant.nombreJoker1 != ApplicationModel.current.nombreJoker1)
				return true;

			if (saveJeu0.courant.nombreJoker2 != ApplicationModel.current.nombreJoker2)
				return true;

			if (saveJeu0.courant.nombreJoker3 != ApplicationModel.current.nombreJoker3)
				return true;

			if (saveJeu0.courant.nombreJoker4 != ApplicationModel.current.nombreJoker4)
				return true;

			if (saveJeu0.courant.timeJoker1 != ApplicationModel.current.timeJoker1)
				return true;

			if (saveJeu0.courant.timeJoker2 != ApplicationModel.current.timeJoker2)
				return true;

			if (saveJeu0.courant.timeJoker3 != ApplicationModel.current.timeJoker3)
				return true;

			if (saveJeu0.courant.timeJoker4 != ApplicationModel.current.timeJoker4)
				return true;
		}

		if (i == 1) {
		
			if (ApplicationModel.current.scoreRecord != saveJeu1.courant.scoreRecord)
				return true;

			if (ApplicationModel.current.palierMax != saveJeu1.courant.palierMax)
				return true;
		}

		if (i == 2) {
			
			if (ApplicationModel.current.nombreTentative != saveJeu2.courant.nombreTentative)
				return true;

			if (ApplicationModel.current.level != saveJeu2.courant.level)
				return true;
		}

		return false;
	}

	/// <summary>
	/// Each joker has a count capped at 3 and a timer, and a timer equal to t0 means no refill is
	/// pending. Example: with count 1 and a timer set twelve minutes ago, the count becomes 2 and
	/// the timer restarts now. When a refill brings the count to 3, the timer goes back to t0 and
	/// refills stop until other code restarts it.
	/// </summary>
	private void RefreshJoker(){
		
		if (ApplicationModel.current.timeJoker1 != t0 && ApplicationModel.current.timeJoker1.AddMinutes(10) < DateTime.Now) {
			
			ApplicationModel.current.timeJoker1 = DateTime.Now;
			ApplicationModel.current.nombreJoker1 = Math.Min(ApplicationModel.current.nombreJoker1 + 1, 3);

			if (ApplicationModel.current.nombreJoker1 == 3)
				ApplicationModel.current.timeJoker1 = t0;
		}

		if (ApplicationModel.current.timeJoker2 != t0 && ApplicationModel.current.timeJoker2.AddMinutes(10) < DateTime.Now) {
			
			ApplicationModel.current.timeJoker2 = DateTime.Now;
			ApplicationModel.current.nombreJoker2 = Math.Min(ApplicationModel.current.nombreJoker2 + 1, 3);

			if (ApplicationModel.current.nombreJoker2 == 3)
				ApplicationModel.current.timeJoker2 = t0;
		}

		if (ApplicationModel.current.timeJoker3 != t0 && ApplicationModel.current.timeJoker3.AddMinutes(10) < DateTime.Now) {
			
			ApplicationModel.current.timeJoker3 = DateTime.Now;
			ApplicationModel.current.nombreJoker3 = Math.Min(ApplicationModel.current.nombreJoker3 + 1, 3);
			
			if (ApplicationModel.current.nombreJoker3 == 3)
				ApplicationModel.current.timeJoker3 = t0;
		}

		if (ApplicationModel.current.timeJoker4 != t0 && ApplicationModel.current.timeJoker4.AddMinutes(10) < DateTime.Now) {
			
			ApplicationModel.current.timeJoker4 = DateTime.Now;
			ApplicationModel.current.nombreJoker4 = Math.Min(ApplicationModel.current.nombreJoker4 + 1, 3);
			
			if (ApplicationModel.current.nombreJoker4 == 3)
				ApplicationModel.current.timeJoker4 = t0;
		}
	}
}
