using UnityEngine;
using UnityEngine.UI;
  
/// <summary>
/// Translates its Text once at start, so the original text serves as the lookup key into the
/// current language.
/// </summary>
public class traductionText : MonoBehaviour {
	private Text mot;
	// Use this for initialization
	void Start () {
		mot = GetComponent<Text>();

		mot.text = GestionLangue.traduction(mot.text, ApplicationModel.current.langage);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
