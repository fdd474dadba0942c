/*
 * Saves and loads three separate binary files, one per slot, all under
 * Application.persistentDataPath: index 0 writes saveJeu0.courant to saveGame0.gd, 1 writes
 * saveJeu1.courant to saveGame1.gd, and 2 writes saveJeu2.courant to saveGame2.gd. Load puts the
 * object read back into the matching courant field, or a new default object when the file is
 * missing, so callers can read courant right after Load. An index outside 0 to 2 makes Save do
 * nothing.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

public static class SaveLoadJeu {

	public static saveJeu0 jeu0;
	public static saveJeu1 jeu1;
	public static saveJeu2 jeu2;

	/// <summary>
	/// Shared by Save and Load and overwritten per call; Load with an index outside 0 to 2 keeps
	/// the name from the previous call.
	/// </summary>
	private static string nomSauvegarde;
	
	public static void Save(int i) {
		
		if (i == 0) {

			jeu0 = saveJeu0.courant;
			nomSauvegarde = "/saveGame0.gd";

			BinaryFormatter formateur_0 = new BinaryFormatter ();

			// File.Create replaces any earlier save of this slot.
			FileStream fs_0 = File.Create (Application.persistentDataPath + nomSauvegarde);

			formateur_0.Serialize (fs_0, jeu0); 

			fs_0.Close ();	
		}

		if (i == 1) {
			
			jeu1 = saveJeu1.courant;
			nomSauvegarde = "/saveGame1.gd";
			
			BinaryFormatter formateur_1 = new BinaryFormatter();
			
			FileStream fs_1 = File.Create(Application.persistentDataPath + nomSauvegarde);
			
			formateur_1.Serialize (fs_1, jeu1); 
			
			fs_1.Close();	
		}

		if (i == 2) {
			
			jeu2 = saveJeu2.courant;
			nomSauvegarde = "/saveGame2.gd";
			
			BinaryFormatter formateur_2 = new BinaryFormatter();
			
			FileStream fs_2 = File.Create(Application.persistentDataPath + nomSauvegarde);
			
			formateur_2.Serialize (fs_2, jeu2); 
			
			fs_2.Close();	
		}

	}
	
	public static void Load(int i) {
		
		if (i == 0) 
			nomSauvegarde = "/saveGame0.gd";

		if (i == 1) 
			nomSauvegarde = "/saveGame1.gd";

		if (i == 2) 
			nomSauvegarde = "/saveGame2.gd";
		
		if (File.Exists(Application.persistentDataPath + nomSauvegarde)) {

			BinaryFormatter formateur = new BinaryFormatter();
			
			FileStream fs = File.Open(Application.persistentDataPath + nomSauvegarde, FileMode.Open);

			if (i == 0) {

				jeu0 = (saveJeu0)formateur.Deserialize (fs); 
				fs.Close ();

				saveJeu0.courant = new saveJeu0 ();
				saveJeu0.courant = jeu0;
			}

			if (i == 1) {

				jeu1 = (saveJeu1)formateur.Deserialize (fs); 
				fs.Close ();

				saveJeu1.courant = new saveJeu1 ();
				saveJeu1.courant = jeu1;
			}

			if (i == 2) {

				jeu2 = (saveJeu2)formateur.Deserialize (fs); 
				fs.Close ();

				saveJeu2.courant = new saveJeu2 ();
				saveJeu2.courant = jeu2;
			}

		} else {

			if (i == 0)
				saveJeu0.courant = new saveJeu0 ();

			if (i == 1)
				saveJeu1.courant = new saveJeu1 ();

			if (i == 2)
				saveJeu2.courant = new saveJeu2 ();
		}
	}

}
