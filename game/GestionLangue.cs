/// <summary>
/// Maps a fixed set of French interface strings to English or Spanish through a single static
/// lookup, so the French text itself serves as the key. traduction compares the whole input with
/// each known phrase in turn and returns the first match; the language code only picks which of the
/// two translations comes back. Text with no entry, and any text when the code is "fr", comes back
/// unchanged.
/// </summary>
public static class GestionLangue {

	// renvoie le texte traduit en fonction de la langiue sélectionnée (par défaut, le texte est en français)
	public static string traduction(string s, string langue) {
		// French is the source language, so return early before any comparison; the check is exact
		// and case-sensitive, so "FR" goes on to translation.
		if(langue == "fr"){
			return s;
		}

		// Each block tests the full string for equality, so keys must match exactly, including
		// accents, punctuation and spaces. Any code other than "es" gets English, null included:
		// traduction("Temps", "de") returns "Time" through the first branch.
		if(s == "Mode Aleatoire"){
			if(langue != "es"){
				return "Random Mode";
			}
			// Only reached when langue is "es", so this test always passes and a matched key never
			// falls through to the next block.
			if (langue == "es"){
				return "Modo Aleatorio";
			}
		}
		if(s == "Mode Aventure"){
			if(langue != "es"){
				return "Adventure Mode";
			}
			if (langue == "es"){
				return "Modo Aventura";
			}
		}
		// The Spanish result equals the French key, so for "es" this entry gives the same output
		// as having no entry at all.
		if(s == "Score Max."){
			if(langue != "es"){
				return "Max. Score";
			}
			if (langue == "es"){
				return "Score Max.";
			}
		}
		if(s == "Forme des Mots :"){
			if(langue != "es"){
				return "Create words:";
			}
			if (langue == "es"){
				return "Crea palabras :";
			}
		}
		if(s == "Pas de mots ? Forme des Couleurs :"){
			if(langue != "es"){
				return "No words? Create  Colors:";
			}
			if (langue == "es"){
				return "No hay palabras? Crea Colores:";
			}
		}
		if(s == "Pour t'aider, appuie sur le joker A en haut"){
			if(langue != "es"){
				return "To help you, press the A Joker up";
			}
			if (langue == "es"){
				return "Para ayudar a usted, pulse el Joker A hasta";
			}
		}
		if(s == "Pour t'aider, appuie sur le joker B en haut"){
			if(langue != "es"){
				return "To help you, press the B Joker up";
			}
			if (langue == "es"){
				return "Para ayudar a usted, pulse el Joker B hasta";
			}
		}
		if(s == "Pour t'aider, appuie sur le joker C en haut"){
			if(langue != "es"){
				return "To help you, press the C Joker up";
			}
			if (langue == "es"){
				return "Para ayudar a usted, pulse el Joker C hasta";
			}
		}
		if(s == "Pour t'aider, appuie sur le joker D en haut"){
			if(langue != "es"){
				return "To help you, press the D Joker up";
			}
			if (langue == "es"){
				return "Para ayudar a usted, pulse el Joker D hasta";
			}
		}
		if(s == "Selectionne le mot SAC en passant le doigt dessus"){
			if(langue != "es"){
				return "Select the word BAG passing your finger on it";
			}
			if (langue == "es"){
				return "Selecciona la palabra DIA pasando tu dedo sobre la palabra";
			}
		}
		if(s == "Forme le mot BOL en echangeant les deux lettres L et O. Pour cela, selectionne une lettre puis l'autre."){
			if(langue != "es"){
				return "Create the word CAT exchanging the two letters T and A. For this, select a letter and then the other.";
			}
			if (langue == "es"){
				return "Crea la palabra OLA intercambiando las dos letras A y L. Para esto, selecciona una letra y luego la otra.";
			}
		}
		if(s == "Forme la couleur ROUGE en passant le doigt sur les lettres rouges M, C et C"){
			if(langue != "es"){
				return "Select RED color passing you finger on the red letters M, C and M";
			}
			if (langue == "es"){
				return "Selecciona el color ROJO pasando tu dedo sobre las letras M, C y M";
			}
		}
		if(s == "Forme la couleur ORANGE en echangeant les deux lettres oranges N et O. Pour cela, selectionne les"){
			if(langue != "es"){
				return "Create the color ORANGE exchanging the two orange letters N and O. For this, select a letter and then the other.";
			}
			if (langue == "es"){
				return "Crea el color NARANJA intercambiando las dos letras naranjas N y O. Para esto, selecciona una letra y luego la otra.";
			}
		}
		if(s == "Maintenant, tu connais la base."){
			if(langue != "es"){
				return "Now you know the basics.";
			}
			if (langue == "es"){
				return "Ahora usted sabe las reglas basicas.";
			}
		}
		if(s == "A toi de découvrir le reste en Jouant !"){
			if(langue != "es"){
				return "You are ready to play and discover the remaining!";
			}
			if (langue == "es"){
				return "Usted esta listo para jugar y descubrir el resto!";
			}
		}
		if(s == "Mode de jeu : Couleur"){
			if(langue != "es"){
				return "Game Mode: Color";
			}
			if (langue == "es"){
				return "Modo Juego: Color";
			}
		}
		if(s == "Mode : nombre Actions limité"){
			if(langue != "es"){
				return "Mode: limited number of Move";
			}
			if (langue == "es"){
				return "Modo: limitado numero de Acciones";
			}
		}
		if(s == "Mode : Temps limité"){
			if(langue != "es"){
				return "Game Mode: Limited Time ";
			}
			if (langue == "es"){
				return "Modo: Limitado Tiempo";
			}
		}
		// Keys such as this one and " non valide" keep their leading or trailing spaces, so a
		// caller that trims the text first gets the French back untranslated.
		if(s == "Difficulté : "){ 
			if(langue != "es"){
				return "Difficulty: ";
			}
			if (langue == "es"){
				return "Dificultad: ";
			}
		}
		if(s == "Deplacement autorisé : "){
			if(langue != "es"){
				return "Allowed move: ";
			}
			if (langue == "es"){
				return "Permitido movimiento: ";
			}
		}
		// Short words such as ligne and rectangle are translated on their own, apart from the
		// label they follow.
		if(s == "ligne"){
			if(langue != "es"){
				return "linear";
			}
			if (langue == "es"){
				return "líneal";
			}
		}
		if(s == "rectangle"){
			if(langue != "es"){
				return "rectangle";
			}
			if (langue == "es"){
				return "rectangulo";
			}
		}
		if(s == "Temps"){
			if(langue != "es"){
				return "Time";
			}
			if (langue == "es"){
				return "Tiempo";
			}
		}
		if(s == "Actions"){
			if(langue != "es"){
				return "Moves";
			}
			if (langue == "es"){
				return "Acciones";
			}
		}
		if(s == "Deplacement non valide"){
			if(langue != "es"){
				return "Invalid Move";
			}
			if (langue == "es"){
				return "Movimiento no valido";
			}
		}
		if(s == " non valide"){
			if(langue != "es"){
				return " invalid";
			}
			if (langue == "es"){
				return " no valido";
			}
		}
		if(s == "Mots : "){
			if(langue != "es"){
				return "Words: ";
			}
			if (langue == "es"){
				return "Palabras: ";
			}
		}
		if(s == "NIVEAUX"){
			if(langue != "es"){
				return "LEVELS";
			}
			if (langue == "es"){
				return "NIVELES";
			}
		}
		if(s == "Passer"){
			if(langue != "es"){
				return "Skip";
			}
			if (langue == "es"){
				return "Omitir";
			}
		}
		if(s == "Demonstration"){
			if(langue != "es"){
				return "Demonstration";
			}
			if (langue == "es"){
				return "Demostracion";
			}
		}
		// Fallback for any phrase without an entry, including text already in English or Spanish:
		// the input is returned as given.
		return s;
	}
}
