using UnityEngine;

public class Passer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 
	void OnMouseOver () {

		if (Input.GetMouseButtonDown (0)) {

			// Clearing showDemo makes later menu clicks skip the demo and load the saved scene
			// directly.
			ApplicationModel.current.showDemo = false;
			Application.LoadLevel (ApplicationModel.current.sceneDemo);
		}
	}
}
