/*
 * Drives the main menu pieces, and each GameObject picks its role by name. Bouton1 and Bouton2 are
 * the clickable mode buttons, Text1 and Text2 show their translated labels, and PalierMax sets up
 * infinite-mode defaults and shows the best score. Start replaces ApplicationModel.current with a
 * new model and writes the default targets Scene and Niveaux. A click sets up the chosen mode and
 * loads its scene, or loads Scene_demo first when showDemo is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class boutonMenu : MonoBehaviour {

	private string nomScene;
	private Text text;

	// Use this for initialization
	void Start () {
	
		// Gives the menu a fresh shared model; every instance of this script does this in its own
		// Start.
		ApplicationModel.current = new ApplicationModel ();

		ApplicationModel.current.sceneBouton1 = "Scene";
		ApplicationModel.current.sceneBouton2 = "Niveaux";
		ApplicationModel.current.textBouton1 =  GestionLangue.traduction("Mode Aleatoire", ApplicationModel.current.langage);
		ApplicationModel.current.textBouton2 =  GestionLangue.traduction("Mode Aventure", ApplicationModel.current.langage);
	
		if (this.gameObject.name == "Bouton1") 
			nomScene = ApplicationModel.current.sceneBouton1;

		if (this.gameObject.name == "Bouton2") 
			nomScene = ApplicationModel.current.sceneBouton2;
	
		if (this.gameObject.name == "Text1"){

			text = GetComponent<Text>();
			text.text = ApplicationModel.current.textBouton1;
		}

		if (this.gameObject.name == "Text2"){
			
			text = GetComponent<Text>();
			text.text = ApplicationModel.current.textBouton2;
		}

		if (this.gameObject.name == "PalierMax"){
			
			text = GetComponent<Text>();

			ApplicationModel.current.mode = "infini";
			
			ApplicationModel.current.nombreParLigne = 7;
			ApplicationModel.current.nombreParColonne = 7;
			ApplicationModel.current.scoreMax = 100;
			
			ApplicationModel.current.nombreTentative = 0;

			// The score line shows only once a step has been reached (palierMax not 0), and it
			// displays scoreRecord rather than palierMax.
			if (ApplicationModel.current.palierMax != 0)
				text.text = GestionLangue.traduction("Score Max.", ApplicationModel.current.langage)+ " : " + ApplicationModel.current.scoreRecord;
			else
				text.text = string.Empty;
				
		}
	}

	void Update () {
		
		// Escape restores the default targets and labels and re-reads them into this object's
		// button or text.
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKey (KeyCode.Escape)) {

			ApplicationModel.current.sceneBouton1 = "Scene";
			ApplicationModel.current.sceneBouton2 = "Niveaux";
			ApplicationModel.current.textBouton1 =  GestionLangue.traduction("Mode Aleatoire", ApplicationModel.current.langage);
			ApplicationModel.current.textBouton2 =  GestionLangue.traduction("Mode Aventure", ApplicationModel.current.langage);
			
			if (this.gameObject.name == "Bouton1") 
				nomScene = ApplicationModel.current.sceneBouton1;
			
			if (this.gameObject.name == "Bouton2") 
				nomScene = ApplicationModel.current.sceneBouton2;
			
			if (this.gameObject.name == "Text1"){
				
				text = GetComponent<Text>();
				text.text = ApplicationModel.current.textBouton1;
			}
			
			if (this.gameObject.name == "Text2"){
				
				text = GetComponent<Text>();
				text.text = ApplicationModel.current.textBouton2;
			}
		}
	}

	void OnMouseOver () {
		
		if (Input.GetMouseButtonDown (0)) {
			
			transform.GetComponent<Renderer>().material.color = Color.gray;

			// Bouton1 acts only while its label equals the translated Mode Aleatoire text, that
			// is, while the menu shows its default choices.
			if (this.gameObject.name == "Bouton1" && ApplicationModel.current.textBouton1 == GestionLangue.traduction("Mode Aleatoire", ApplicationModel.current.langage)) {

				ApplicationModel.current.nombreParLigne = 7;
				ApplicationModel.current.nombreParColonne = 7;
				ApplicationModel.current.mode = "infini";
				ApplicationModel.current.h = 0.82f;
				ApplicationModel.current.scoreMax = 100;
				ApplicationModel.current.nombreTentative = 0;
				// Fresh 7 by 7 letter grid matching nombreParLigne and nombreParColonne set above.
				ApplicationModel.current.tableauLettre = new int[ApplicationModel.current.nombreParLigne, ApplicationModel.current.nombreParColonne];
				ApplicationModel.current.score = 0;
				ApplicationModel.current.palier = 0;	
				// sceneDemo keeps the real destination, so Passer can load it from the demo after
				// clearing showDemo.
				ApplicationModel.current.sceneDemo = nomScene;
			

				if(!ApplicationModel.current.showDemo)
					Application.LoadLevel(nomScene);

				if(ApplicationModel.current.showDemo)
					Application.LoadLevel("Scene_demo");
			}
			
			if (this.gameObject.name == "Bouton2" && ApplicationModel.current.textBouton2 == GestionLangue.traduction("Mode Aventure", ApplicationModel.current.langage)) {

				// Unlike Bouton1, this sets only the mode and the destination before loading.
				ApplicationModel.current.mode = "normal";
				ApplicationModel.current.sceneDemo = nomScene;
				

				if(!ApplicationModel.current.showDemo)
					Application.LoadLevel(nomScene);
				
				if(ApplicationModel.current.showDemo)
					Application.LoadLevel("Scene_demo");
			}
		}
	}
}
