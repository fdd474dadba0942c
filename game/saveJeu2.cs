/*
 * Serializable save record of attempt count and level, both starting at 1; courant holds a shared
 * instance.
 */
using UnityEngine;

[System.Serializable]
 
public class saveJeu2
{
		public static saveJeu2 courant;
		public string existence;
		public int nombreTentative;
		public int level;
	
		// Use this for initialization
		public saveJeu2 ()
		{
				existence = "yes";
				nombreTentative = 1;
				level = 1;
		}

		void Start ()
		{
	
		}
	
		void Update ()
		{
	
		}
}
