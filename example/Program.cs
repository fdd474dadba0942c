using System;

// Starts the game's first scene, then plays the player's commands read from standard input, one a
// line; the end of input quits the game.
Hote.Demarrer ();
Hote.Afficher (Console.Out);
string ligne;
while ((ligne = Console.ReadLine ()) != null) {
	Console.WriteLine ("> " + ligne);
	if (!Hote.Commande (ligne, Console.Out))
		return;
}
Hote.Commande ("quit", Console.Out);
