/*
 * Serializable record of game-wide settings: language, demo flag, game count and four joker
 * counters, each with a time stamp. A new instance starts with 3 of each joker, showDemo true and
 * the default DateTime in every time stamp. The static courant field holds one shared instance.
 */
using UnityEngine;

[System.Serializable]
public class saveJeu0
{
		public static saveJeu0 courant;
		public string existence;

		public string langage;
		public bool showDemo;
		public int nombrePartie;
		public int nombreJoker1;
		public int nombreJoker2;
		public int nombreJoker3;
		public int nombreJoker4;

		public System.DateTime timeJoker1;
		public System.DateTime timeJoker2;
		public System.DateTime timeJoker3;
		public System.DateTime timeJoker4;

		public saveJeu0 ()
		{
				existence = "yes";
				langage = string.Empty;
				showDemo = true;
				nombrePartie = 0;
				nombreJoker1 = 3;
				nombreJoker2 = 3;
				nombreJoker3 = 3;
				nombreJoker4 = 3;

				timeJoker1 = new System.DateTime ();
				timeJoker2 = new System.DateTime ();
				timeJoker3 = new System.DateTime ();
				timeJoker4 = new System.DateTime ();		
		}

		void Start ()
		{
	
		}
	
		void Update ()
		{
	
		}
}
