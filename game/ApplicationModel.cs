using System;
using UnityEngine;

/// <summary>
/// The type argument is not stored, so the attribute only marks a method.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

[System.Serializable]
public class ApplicationModel
{
    public static ApplicationModel current;
    // scene "modele"
    public String existence;
    //scene "Scene"
    public int nombreParLigne;      // taille de la grid
    public int nombreParColonne;
    public float x0, y0, h;			// taille de la lettre
    public String fileName;			// short dictionary list

    //scene "Bilan"
    public float scoreMax;          // Score serie
    public float scoreRecord;       // score recolté d'une lettre
    public int score;               // score total
    public int palier;              // palier niveau lettres difficiles
    public int palierMax;

    //scene "Depart"
    public String sceneBouton1;
    public String sceneBouton2;
    public String textBouton1;
    public String textBouton2;
    public int level;               // niveau de difficulté
    public string mode;             // mode de jeu
 
    //scene "Scene"
    public int nombreTentative;     // nombre de serie
    public int nombreTentativeMax;  // 10
    public int[,] tableauLettre;

    public int nombreJoker1;
    public int nombreJoker2;
    public int nombreJoker3;
    public int nombreJoker4;
    public DateTime timeJoker1;
    public DateTime timeJoker2;
    public DateTime timeJoker3;
    public DateTime timeJoker4;
    
    // utile pour la démo
    public string sceneDemo;
    public bool showDemo; // Pour dire si la démo a déja été vue ou non
    public string langage; // variable a modifier par option pour changer de langage
    //variable Tracking
    public int nombrePartie;
	public int nbActionsTemps;
    public string actionTemps = "";
    public string modedejeu = "";

    /// <summary>
    /// Index 26 is the slot after z, and its threshold is always 1000 so every draw falls in some
    /// slot.
    /// </summary>
    public float[] occurenceLettreFacile = new float[27];
    public float[] occurenceLettreDifficile = new float[27];
    public float[] occurenceLettre = new float[27];

    public ApplicationModel()
    {
        existence = "yes"; // modele

        // Every index 0 to 2 reloads file 0, so these three calls read file 0 three times, then
        // file 1 and file 2 once each.
        synchroniseSaveToAppli(0);

        synchroniseSaveToAppli(1);

        synchroniseSaveToAppli(2);

        // The system language chosen here replaces the langage just loaded from file 0. Any
        // language other than French or Spanish falls back to "en", so langage always ends as fr,
        // es or en.
        if (Application.systemLanguage.ToString() == "French")
        {
            langage = "fr";
        }
        if (Application.systemLanguage.ToString() == "Spanish")
        {
            langage = "es";
        }
        if (Application.systemLanguage.ToString() != "French" && Application.systemLanguage.ToString() != "Spanish")
        {
            langage = "en";
        }

        nombreParLigne = 7;
        nombreParColonne = 7;
        // x0 and y0 depend on the grid size, so they must be computed after nombreParLigne and
        // nombreParColonne are set. They must also be recomputed whenever those change.
        x0 = calculateX0();
        y0 = calculateY0();
        h = 0.82f;

        // langage is always one of these three values at this point, so fileName is always set.
        if (langage == "fr")
        {
            fileName = "dicoFr";
        }
        if (langage == "en")
        {
            fileName = "dicoUs";
        }
        if (langage == "es")
        {
            fileName = "dicoEs";
        }

        sceneBouton1 = "Scene";
        sceneBouton2 = "Niveaux";
		nombreTentativeMax = 10;

        score = 0;
        palier = 0;
    }

    /// <summary>
    /// Indexes 0, 1 and 2 always load file 0 first. Index 1 then adds file 1 and index 2 adds file
    /// 2. Any other index loads nothing.
    /// </summary>
    public void synchroniseSaveToAppli(int i)
    {
        if (i == 0 || i == 1 || i == 2)
        {
            // The fields are read from saveJeu0.courant right after the load, so these reads must
            // stay below this call.
            SaveLoadJeu.Load(0);
            showDemo = saveJeu0.courant.showDemo;
            langage = saveJeu0.courant.langage;
            nombrePartie = saveJeu0.courant.nombrePartie;
            nombreJoker1 = saveJeu0.courant.nombreJoker1;
            nombreJoker2 = saveJeu0.courant.nombreJoker2;
            nombreJoker3 = saveJeu0.courant.nombreJoker3;
            nombreJoker4 = saveJeu0.courant.nombreJoker4;
            timeJoker1 = saveJeu0.courant.timeJoker1;
            timeJoker2 = saveJeu0.courant.timeJoker2;
            timeJoker3 = saveJeu0.courant.timeJoker3;
            timeJoker4 = saveJeu0.courant.timeJoker4;
        }
        if (i == 1)
        {
            SaveLoadJeu.Load(1);
            scoreRecord = saveJeu1.courant.scoreRecord;
            palierMax = saveJeu1.courant.palierMax;
        }
        if (i == 2)
        {
            SaveLoadJeu.Load(2);
            nombreTentative = saveJeu2.courant.nombreTentative;
            level = saveJeu2.courant.level;
        }
    }

    /// <summary>
    /// File 0 is written for each of 0, 1 and 2, always before file 1 or file 2. Any other index
    /// writes nothing.
    /// </summary>
    public void synchroniseAppliToSave(int i)
    {
        if (i == 0 || i == 1 || i == 2)
        {
            saveJeu0.courant.showDemo = showDemo;
            saveJeu0.courant.langage = langage;
            saveJeu0.courant.nombrePartie = nombrePartie;
            saveJeu0.courant.nombreJoker1 = nombreJoker1;
            saveJeu0.courant.nombreJoker2 = nombreJoker2;
            saveJeu0.courant.nombreJoker3 = nombreJoker3;
            saveJeu0.courant.nombreJoker4 = nombreJoker4;
            saveJeu0.courant.timeJoker1 = timeJoker1;
            saveJeu0.courant.timeJoker2 = timeJoker2;
            saveJeu0.courant.timeJoker3 = timeJoker3;
            saveJeu0.courant.timeJoker4 = timeJoker4;
            // The fields above must be copied into saveJeu0.courant before this call so that the
            // file holds the current values.
            SaveLoadJeu.Save(0);
        }
        if (i == 1)
        {
            saveJeu1.courant.scoreRecord = scoreRecord;
            saveJeu1.courant.palierMax = palierMax;
            SaveLoadJeu.Save(1);
        }
        if (i == 2)
        {
            saveJeu2.courant.nombreTentative = nombreTentative;
            saveJeu2.courant.level = level;
            SaveLoadJeu.Save(2);
        }
    }

    /// <summary>
    /// Each table holds rising thresholds out of 1000, and a letter's odds are the gap to the next
    /// slot. Equal neighbours, such as k and l in the Spanish easy table, give that letter no
    /// chance from that table. For a langage other than fr, en or es the tables are not refilled
    /// and keep their last values, or zeros on first use.
    /// </summary>
    public void calculOccurenceLettre(int nb, int nbmax)
    {


        if (this.langage == "fr")
        {
            //		a	b	c	d	e	f	g	h	i	j	k	l	m	n	o	p	q	r	s	t	u	v	w	x	y	z	CapitelizeFirst
            occurenceLettreFacile[0] = 0f; // a
            occurenceLettreFacile[1] = 114f; // b
            occurenceLettreFacile[2] = 135f; // c
            occurenceLettreFacile[3] = 171f; // d
            occurenceLettreFacile[4] = 195f; // e
            occurenceLettreFacile[5] = 343f; // f
            occurenceLettreFacile[6] = 358f; // g
            occurenceLettreFacile[7] = 380f; // h
            occurenceLettreFacile[8] = 394f; // i
            occurenceLettreFacile[9] = 473f; // j
            occurenceLettreFacile[10] = 477f; // k
            occurenceLettreFacile[11] = 480f; // l
            occurenceLettreFacile[12] = 525f; // m
            occurenceLettreFacile[13] = 552f; // n
            occurenceLettreFacile[14] = 604f; // o
            occurenceLettreFacile[15] = 660f; // p
            occurenceLettreFacile[16] = 687f; // q
            occurenceLettreFacile[17] = 691f; // r
            occurenceLettreFacile[18] = 767f; // s
            occurenceLettreFacile[19] = 851f; // t
            occurenceLettreFacile[20] = 914f; // u
            occurenceLettreFacile[21] = 962f; // v
            occurenceLettreFacile[22] = 976f; // w
            occurenceLettreFacile[23] = 977f; // x
            occurenceLettreFacile[24] = 982f; // y
            occurenceLettreFacile[25] = 988f; // z
            occurenceLettreFacile[26] = 1000f; // CapitelizeFirst



            //		a	b	c	d	e	f	g	h	i	j	k	l	m	n	o	p	q	r	s	t	u	v	w	x	y	z	CapitelizeFirst
            occurenceLettreDifficile[0] = 0f; // a
            occurenceLettreDifficile[1] = 3f; // b
            occurenceLettreDifficile[2] = 39f; // c
            occurenceLettreDifficile[3] = 60f; // d
            occurenceLettreDifficile[4] = 87f; // e
            occurenceLettreDifficile[5] = 88f; // f
            occurenceLettreDifficile[6] = 133f; // g
            occurenceLettreDifficile[7] = 160f; // h
            occurenceLettreDifficile[8] = 212f; // i
            occurenceLettreDifficile[9] = 216f; // j
            occurenceLettreDifficile[10] = 300f; // k
            occurenceLettreDifficile[11] = 414f; // l
            occurenceLettreDifficile[12] = 429f; // m
            occurenceLettreDifficile[13] = 453f; // n
            occurenceLettreDifficile[14] = 467f; // o
            occurenceLettreDifficile[15] = 479f; // p
            occurenceLettreDifficile[16] = 501f; // q
            occurenceLettreDifficile[17] = 580f; // r
            occurenceLettreDifficile[18] = 585f; // s
            occurenceLettreDifficile[19] = 589f; // t
            occurenceLettreDifficile[20] = 595f; // u
            occurenceLettreDifficile[21] = 609f; // v
            occurenceLettreDifficile[22] = 657f; // w
            occurenceLettreDifficile[23] = 805f; // x
            occurenceLettreDifficile[24] = 881f; // y
            occurenceLettreDifficile[25] = 944f; // z
            occurenceLettreDifficile[26] = 1000f; // CapitelizeFirst

        }



        if (this.langage == "en")
        {
            //		a	b	c	d	e	f	g	h	i	j	k	l	m	n	o	p	q	r	s	t	u	v	w	x	y	z	CapitelizeFirst	
            occurenceLettreFacile[0] = 0f; // a
            occurenceLettreFacile[1] = 82f; // b
            occurenceLettreFacile[2] = 106f; // c
            occurenceLettreFacile[3] = 140f; // d
            occurenceLettreFacile[4] = 182f; // e
            occurenceLettreFacile[5] = 300f; // f
            occurenceLettreFacile[6] = 316f; // g
            occurenceLettreFacile[7] = 346f; // h
            occurenceLettreFacile[8] = 371f; // i
            occurenceLettreFacile[9] = 441f; // j
            occurenceLettreFacile[10] = 444f; // k
            occurenceLettreFacile[11] = 460f; // l
            occurenceLettreFacile[12] = 515f; // m
            occurenceLettreFacile[13] = 544f; // n
            occurenceLettreFacile[14] = 599f; // o
            occurenceLettreFacile[15] = 660f; // p
            occurenceLettreFacile[16] = 690f; // q
            occurenceLettreFacile[17] = 692f; // r
            occurenceLettreFacile[18] = 763f; // s
            occurenceLettreFacile[19] = 856f; // t
            occurenceLettreFacile[20] = 911f; // u
            occurenceLettreFacile[21] = 949f; // v
            occurenceLettreFacile[22] = 959f; // w
            occurenceLettreFacile[23] = 972f; // x
            occurenceLettreFacile[24] = 976f; // y
            occurenceLettreFacile[25] = 996f; // z
            occurenceLettreFacile[26] = 1000f; // CapitelizeFirst



            //		a	b	c	d	e	f	g	h	i	j	k	l	m	n	o	p	q	r	s	t	u	v	w	x	y	z	CapitelizeFirst	
            occurenceLettreDifficile[0] = 0f; // a
            occurenceLettreDifficile[1] = 4f; // b
            occurenceLettreDifficile[2] = 46f; // c
            occurenceLettreDifficile[3] = 75f; // d
            occurenceLettreDifficile[4] = 99f; // e
            occurenceLettreDifficile[5] = 101f; // f
            occurenceLettreDifficile[6] = 156f; // g
            occurenceLettreDifficile[7] = 186f; // h
            occurenceLettreDifficile[8] = 224f; // i
            occurenceLettreDifficile[9] = 234f; // j
            occurenceLettreDifficile[10] = 327f; // k
            occurenceLettreDifficile[11] = 382f; // l
            occurenceLettreDifficile[12] = 398f; // m
            occurenceLettreDifficile[13] = 432f; // n
            occurenceLettreDifficile[14] = 452f; // o
            occurenceLettreDifficile[15] = 465f; // p
            occurenceLettreDifficile[16] = 495f; // q
            occurenceLettreDifficile[17] = 613f; // r
            occurenceLettreDifficile[18] = 618f; // s
            occurenceLettreDifficile[19] = 621f; // t
            occurenceLettreDifficile[20] = 637f; // u
            occurenceLettreDifficile[21] = 662f; // v
            occurenceLettreDifficile[22] = 732f; // w
            occurenceLettreDifficile[23] = 793f; // x
            occurenceLettreDifficile[24] = 875f; // y
            occurenceLettreDifficile[25] = 930f; // z
            occurenceLettreDifficile[26] = 1000f; // CapitelizeFirst	

        }
        if (this.langage == "es")
        {
            //		a	b	c	d	e	f	g	h	i	j	k	l	m	n	o	p	q	r	s	t	u	v	w	x	y	z	CapitelizeFirst
            occurenceLettreFacile[0] = 0f; // a
            occurenceLettreFacile[1] = 180f; // b
            occurenceLettreFacile[2] = 204f; // c
            occurenceLettreFacile[3] = 255f; // d
            occurenceLettreFacile[4] = 290f; // e
            occurenceLettreFacile[5] = 379f; // f
            occurenceLettreFacile[6] = 391f; // g
            occurenceLettreFacile[7] = 411f; // h
            occurenceLettreFacile[8] = 425f; // i
            occurenceLettreFacile[9] = 485f; // j
            occurenceLettreFacile[10] = 497f; // k
            occurenceLettreFacile[11] = 497f; // l
            occurenceLettreFacile[12] = 551f; // m
            occurenceLettreFacile[13] = 578f; // n
            occurenceLettreFacile[14] = 623f; // o
            occurenceLettreFacile[15] = 723f; // p
            occurenceLettreFacile[16] = 747f; // q
            occurenceLettreFacile[17] = 750f; // r
            occurenceLettreFacile[18] = 850f; // s
            occurenceLettreFacile[19] = 889f; // t
            occurenceLettreFacile[20] = 934f; // u
            occurenceLettreFacile[21] = 972f; // v
            occurenceLettreFacile[22] = 984f; // w
            occurenceLettreFacile[23] = 984f; // x
            occurenceLettreFacile[24] = 985f; // y
            occurenceLettreFacile[25] = 989f; // z
            occurenceLettreFacile[26] = 1000f; // CapitelizeFirst


            //		a	b	c	d	e	f	g	h	i	j	k	l	m	n	o	p	q	r	s	t	u	v	w	x	y	z	CapitelizeFirst
            occurenceLettreDifficile[0] = 0f; // a
            occurenceLettreDifficile[1] = 0f; // b
            occurenceLettreDifficile[2] = 27f; // c
            occurenceLettreDifficile[3] = 39f; // d
            occurenceLettreDifficile[4] = 63f; // e
            occurenceLettreDifficile[5] = 66f; // f
            occurenceLettreDifficile[6] = 111f; // g
            occurenceLettreDifficile[7] = 149f; // h
            occurenceLettreDifficile[8] = 188f; // i
            occurenceLettreDifficile[9] = 192f; // j
            occurenceLettreDifficile[10] = 237f; // k
            occurenceLettreDifficile[11] = 337f; // l
            occurenceLettreDifficile[12] = 349f; // m
            occurenceLettreDifficile[13] = 373f; // n
            occurenceLettreDifficile[14] = 385f; // o
            occurenceLettreDifficile[15] = 386f; // p
            occurenceLettreDifficile[16] = 421f; // q
            occurenceLettreDifficile[17] = 510f; // r
            occurenceLettreDifficile[18] = 510f; // s
            occurenceLettreDifficile[19] = 524f; // t
            occurenceLettreDifficile[20] = 536f; // u
            occurenceLettreDifficile[21] = 556f; // v
            occurenceLettreDifficile[22] = 610f; // w
            occurenceLettreDifficile[23] = 790f; // x
            occurenceLettreDifficile[24] = 890f; // y
            occurenceLettreDifficile[25] = 950f; // z
            occurenceLettreDifficile[26] = 1000f; // CapitelizeFirst
        }

        // Both tables rise from 0 to 1000, so any blend with weights t and 1 - t in [0, 1] also
        // rises and ends at 1000. The 27 slots match the array length.
        for (int i = 0; i <= 26; i++)
        {

            // Weight t = min(nb / nbmax, 1) moves the odds from the hard table (t = 0) to the easy
            // one (t = 1). For example nb = 5, nbmax = 10 gives t = 0.5, so slot 1 in French is
            // 0.5 * 114 + 0.5 * 3 = 58.5. With nb at or above nbmax only the easy table counts. A
            // negative nb gives t below 0 and values outside both tables.
            occurenceLettre[i] = Mathf.Min((float)nb / nbmax, 1.0f) * occurenceLettreFacile[i] + (1.0f - Mathf.Min((float)nb / nbmax, 1.0f)) * occurenceLettreDifficile[i];

        }
    }

    public float calculateX0()
    {
        // A size of 3 gives -0.83, and each extra cell moves the origin by another -0.42. For
        // example 7 gives -0.83 - 0.42 * 4 = -2.51.
        return -0.830000f + -0.42000f * (nombreParLigne - 3);
    }
    public float calculateY0()
    {
        return -0.830000f + -0.42000f * (nombreParColonne - 3);
    }

    void Start()
    {

    }

    void Update()
    {

    }




}
