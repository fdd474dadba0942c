/*
 * Text version of the pop-up: when popup is set with a non-empty texte, affichage colours the
 * label by jeuGagne (green for gagne, red for perdu or fini, blue otherwise), grows the font, and
 * clears the label afterward unless the game has ended.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextScript : MonoBehaviour {

	private Text mot;
	public bool popup;
	public string jeuGagne;
	public string texte;
	private bool action = false;
	
	// Use this for initialization
	void Start () {
		mot = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (popup && !action && texte != string.Empty) 
			StartCoroutine ("affichage");
	}
	
	private IEnumerator affichage() {
		
		action = true;

		if (jeuGagne == "gagne") 
			mot.color = Color.green;

		if (jeuGagne == "perdu" || jeuGagne == "fini") 
			mot.color = Color.red;

		if (jeuGagne != "gagne" && jeuGagne != "perdu" && jeuGagne != "fini") 
			mot.color = Color.blue;
		
		mot.text = texte;

		// Font size 1 marks a hidden label. Growth adds 3 per step every 0.01 s and reaches the
		// cap of 100 at i = 34, while the loop still runs on to i = 100.
		if (mot.fontSize == 1 && mot.text != string.Empty) {

			int i=0;
			while(i <= 100) {

				yield return new WaitForSeconds(0.01f);
				mot.fontSize = Mathf.Min (3*i,100);
				i++;
			}

		}
		
		if (jeuGagne != "gagne" && jeuGagne != "perdu" && jeuGagne != "fini") {
			
			mot.text = string.Empty; 
			mot.fontSize = 1;
			mot.resizeTextForBestFit = false;
		}
		
		popup = false;
		action = false;
	}
}
