/*
 * Serializable save record for scoreRecord and palierMax, both starting at zero; courant holds a
 * shared instance.
 */
using UnityEngine;

[System.Serializable]
 
public class saveJeu1
{
		public static saveJeu1 courant;
		public string existence;
		public float scoreRecord;
		public int palierMax;

	
		// Use this for initialization
		public saveJeu1 ()
		{
				existence = "yes";
				scoreRecord = 0f;
				palierMax = 0;
		}

		void Start ()
		{
	
		}
	
		void Update ()
		{
	
		}
}
