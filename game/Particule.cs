using UnityEngine;
using System.Collections;

public class Particule : MonoBehaviour {

	public int lifeTime = 1;

	/// <summary>
	/// As a coroutine, Start waits lifeTime seconds and then destroys the object.
	/// </summary>
	IEnumerator Start () {

		yield return new WaitForSeconds (lifeTime);

		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
