/*
 * Persists the whole ApplicationModel.current with BinaryFormatter in saveGame.gd under
 * Application.persistentDataPath. Load replaces ApplicationModel.current with the file's contents,
 * or with a new ApplicationModel when there is no file, and records which happened in
 * existSauvegarde as yes or no.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

public static class SaveLoad {
	
	private static string nomSauvegarde;
	
	public static ApplicationModel Jeu;

	public static string existSauvegarde;
	
	public static void Save() {

		// Jeu holds the same reference as ApplicationModel.current, not a snapshot.
		Jeu = ApplicationModel.current;

		nomSauvegarde = "/saveGame.gd";

		BinaryFormatter formateur = new BinaryFormatter();

		FileStream fs = File.Create(Application.persistentDataPath + nomSauvegarde);

		formateur.Serialize (fs, Jeu); 
		
		fs.Close();
		
		existSauvegarde = "yes";
	}
	
	public static void Load() {
		
		nomSauvegarde = "/saveGame.gd";
		
		if (File.Exists(Application.persistentDataPath + nomSauvegarde)) {

			existSauvegarde = "yes";
			
			BinaryFormatter formateur = new BinaryFormatter();
			
			FileStream fs = File.Open(Application.persistentDataPath + nomSauvegarde, FileMode.Open);

			Jeu = (ApplicationModel)formateur.Deserialize(fs); 
			
			fs.Close();

			ApplicationModel.current = Jeu;

		}else{
		
			existSauvegarde = "no";
			ApplicationModel.current = new ApplicationModel();
		}
	}
}
