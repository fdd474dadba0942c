using UnityEngine;

/// <summary>
/// Both methods are empty; attaching this component changes nothing.
/// </summary>
public class Debut : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
