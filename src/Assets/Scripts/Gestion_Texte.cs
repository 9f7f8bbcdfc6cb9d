/*
 * Types dialogue text into a UI object one character at a time, playing a random key sound for
 * each character, and handles character selection and the coach's challenge lines. Start shows the
 * stored character, then runs Init_Dialogue, which picks a line from arr_Discussion by row and
 * index and sets StartTexte. Update then reveals that line through New_Text messages to obj_Texte.
 * Phrase_Suivante moves to the next line of the same row once typing has stopped, and after the
 * last line it sends Back and spawns the end-of-game hub once. The CaracteristiquePerso methods
 * change the selection, save it to PlayerPrefs and restart typing with that character's
 * description.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gestion_Texte : MonoBehaviour
{
    /// <summary>
    /// The full line being typed. Update reads it character by character, so every assignment to it
    /// is paired with resetting Texte_En_Cours and lettre_En_Cours, except in Init_Dialogue.
    /// </summary>
    public string Essai_Texte= "Bonjour, je suis Coach Lapinou. T'as pas interêt à faire des conneries sinon ça va mal se passer!!!!!!!!!";

    public bool StartTexte = false;
    /// <summary>
    /// The part typed so far, grown by one character per step and sent whole to obj_Texte each
    /// time.
    /// </summary>
    public string Texte_En_Cours;
    public GameObject obj_Texte;
    /// <summary>
    /// Seconds per character. Example: at 0.3, a 40-character line takes at least 12 seconds, and
    /// slightly more because leftover frame time is dropped.
    /// </summary>
    public float time_Between_Two_Letter = 0.3f;
    public float temp_Timer;
    public int lettre_En_Cours;
    public bool Next_Letter = true;

    public AudioClip a_Text_Sound;
    public AudioClip a_Key_Sound_01;
    public AudioClip a_Key_Sound_02;
    public AudioClip a_Key_Sound_03;
    public AudioClip a_Key_Sound_04;
    /// <summary>
    /// Number (1 to 4) of the last key sound played, so the next pick differs. It starts at 0,
    /// which lets any sound come first.
    /// </summary>
    public int LastKeySound;

    public int vitesseTexte = 0;

    /// <summary>
    /// Row of arr_Discussion in use, while Dialogue_En_Cours is the index inside that row.
    /// </summary>
    public int Phrase_En_Cours;
    public int Dialogue_En_Cours;

    public GameObject obj_G_Discussion;

    public GameObject perso_01;
    public GameObject perso_02;
    public GameObject perso_03;
    public GameObject perso_04;
    public GameObject perso_05;
    public GameObject perso_06;
    public GameObject nom_Perso_Cartouche;
    public GameObject Grande_Image;

    /// <summary>
    /// Row 0 holds the selection prompt at index 0 and the six character descriptions at indices 1
    /// to 6. Rows 1 to 10 each hold an empty line, a challenge title and the challenge text. Runs
    /// of spaces are typed like any other character, each taking one interval.
    /// </summary>
    public string[][] arr_Discussion = new string[][] {
		new string[] {"Choisis ton personnage et appuie sur          Continuer.",
       "Samira aime tellement le sport qu'elle          vient même à la compétition à vélo.",
       "Karim est connu et respecté pour son           fair-play.",
       "Noémie adore venir en transport en        commun pour papoter avec ses amis.",
       "Téo est l'ami du gardien. Il est                toujours prêt à donner un coup de main          pour garder propres les lieux de                  compétition.",
       "Julie adore le sport et les maths. Elle a         calculé que l'on peut économiser 43800         litres d'eau en un an si on prend des           douches plutôt que des bains après le         sport.",
       "Samuel adore pratiquer le sport en             pleine nature."},

	new string[] {string.Empty,
	"Défi du coach n°1",
	"Je recycle mes bouteilles en plastique."},

	new string[] {string.Empty,
	"Défi du coach n°2",
	"Je respecte mon adversaire et le règlement."},

	new string[] {string.Empty,
	"Défi du coach n°3",
	"Après le sport, je mange un fruit plutôt que des       sucreries."},

	new string[] {string.Empty,
	"Défi du coach n°4",
	"Je prends mon vélo ou les transports en commun      pour aller à l'entraînement."},

	new string[] {string.Empty,
	"Défi du coach n°5",
	"Si je vois des fuites d'eau dans les vestiaires, je       préviens le gardien."},

	new string[] {string.Empty,
	"Défi du coach n°6",
	"J'économise de l'eau en prenant une douche        plutôt qu'un bain."},

	new string[] {string.Empty,
	"Défi du coach n°7",
	"J'éteins la lumière en sortant des vestiaires."},

	new string[] {string.Empty,
	"Défi du coach n°8",
	"J'aide les organisateurs à garder propre le site      de compétition."},

	new string[] {string.Empty,
	"Défi du coach n°9",
	"J'utilise une gourde pour éviter le gaspillage de         l'eau et des bouteilles en plastique."},

	new string[] {string.Empty,
	"Défi du coach n°10",
	"Je fais du covoiturage pour aller aux                       compétitions."}};

   /// <summary>
   /// Leaves Texte_En_Cours and lettre_En_Cours as they are, so typing resumes from their current
   /// values.
   /// </summary>
   public IEnumerator Init_Dialogue()
    {
       Essai_Texte = arr_Discussion[Phrase_En_Cours][Dialogue_En_Cours];
       if(obj_G_Discussion) obj_G_Discussion.SendMessage("Start_Moving");
       // The 0.3 s wait puts the start of typing after Start_Moving has been sent.
       yield return new WaitForSeconds (0.3f);
       StartTexte = true;
    }
	
	/// <summary>
	/// Acts only after Start has set attendreAuDepart and the current line has finished typing, so
	/// a press during typing is ignored.
	/// </summary>
	public void Phrase_Suivante()
	{
		if(attendreAuDepart && !StartTexte)
		{
			Dialogue_En_Cours += 1;
			// Example: row 4 has 3 entries, so indices 1 and 2 are typed and a move to index 3
			// ends the dialogue.
			if(Dialogue_En_Cours < arr_Discussion[Phrase_En_Cours].Length)
			{
				Essai_Texte = arr_Discussion[Phrase_En_Cours][Dialogue_En_Cours];
				Texte_En_Cours = string.Empty;
				lettre_En_Cours = 0;
				StartTexte = true;
			}
			else
			{
				// OneTime keeps repeated calls past the end from spawning more than one hub.
				if(OneTime)
				{
					if(obj_G_Discussion) obj_G_Discussion.SendMessage("Back");
					Instantiate(Resources.Load("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));	
					OneTime = false;
				}
			}
		}
	}

	public bool OneTime = true;
	/// <summary>
	/// Unity runs Start as a coroutine here. Init_Dialogue runs alongside it, so typing starts
	/// after 0.3 s while advancing stays blocked until the 1 s mark.
	/// </summary>
	public IEnumerator Start()
	{
		if(perso_01) initPlayerChoisi();
		StartCoroutine(Init_Dialogue());
		yield return new WaitForSeconds(1.0f);
		attendreAuDepart = true;
		if(PhraseDeDefi)
		{
			// On challenge rows, index 0 is empty, so typing stops on its first step. Three
			// seconds in, the display is cleared and Phrase_Suivante moves to the title. Example:
			// Phrase_En_Cours 3 shows "Défi du coach n°3".
			yield return new WaitForSeconds(2.0f);
			obj_Texte.SendMessage("New_Text", string.Empty);
			Phrase_Suivante();
		}
	}
	public bool attendreAuDepart;
	public bool PhraseDeDefi;

	/// <summary>
	/// Steps only when StartTexte is set and a full interval has built up.
	/// </summary>
	public void Update()
	{
		if(!StartTexte) return;
		temp_Timer += Time.deltaTime;
		if(temp_Timer < time_Between_Two_Letter) return;
		// Sets the timer to zero instead of subtracting the interval, so at most one character
		// appears per frame.
		temp_Timer = 0;
		if(lettre_En_Cours < Essai_Texte.Length)
		{
			Texte_En_Cours += Essai_Texte[lettre_En_Cours];
			lettre_En_Cours += 1;
			obj_Texte.SendMessage("New_Text", Texte_En_Cours);
			// audio is the AudioSource on this object. Without one, typing stays silent.
			if(audio)
			{
				int key;
				// Random.Range with ints excludes 5, so this picks 1 to 4. It retries until the
				// number differs from LastKeySound, which avoids the same clip twice in a row.
				do key = Random.Range(1, 5); while(key == LastKeySound);
				LastKeySound = key;
				audio.PlayOneShot(new AudioClip[] {a_Key_Sound_01, a_Key_Sound_02, a_Key_Sound_03, a_Key_Sound_04}[key - 1]);
			}
		}
		// Also catches an empty line, which stops at once without sending anything.
		if(lettre_En_Cours >= Essai_Texte.Length) StartTexte = false;
	}

	/// <summary>
	/// Shows and animates the one of six characters matching the saved index 0 to 5.
	/// PlayerPrefs.GetInt returns 0 when the key is unset, so character 1 is the default. Any other
	/// value leaves every renderer as it was.
	/// </summary>
	public void initPlayerChoisi()
	{
		if(PlayerPrefs.GetInt("PersoSelectionne")==0)
		{
			perso_01.animation.Play();
			perso_01.renderer.enabled=true;
			perso_02.renderer.enabled=false;
			perso_03.renderer.enabled=false;
			perso_04.renderer.enabled=false;
			perso_05.renderer.enabled=false;
			perso_06.renderer.enabled=false;
		}

		if(PlayerPrefs.GetInt("PersoSelectionne")==1)
		{
			perso_02.animation.Play();
			perso_01.renderer.enabled=false;
			perso_02.renderer.enabled=true;
			perso_03.renderer.enabled=false;
			perso_04.renderer.enabled=false;
			perso_05.renderer.enabled=false;
			perso_06.renderer.enabled=false;
		}

		if(PlayerPrefs.GetInt("PersoSelectionne")==2)
		{
			perso_03.animation.Play();
			perso_01.renderer.enabled=false;
			perso_02.renderer.enabled=false;
			perso_03.renderer.enabled=true;
			perso_04.renderer.enabled=false;
			perso_05.renderer.enabled=false;
			perso_06.renderer.enabled=false;
		}

		if(PlayerPrefs.GetInt("PersoSelectionne")==3)
		{
			perso_04.animation.Play();
			perso_01.renderer.enabled=false;
			perso_02.renderer.enabled=false;
			perso_03.renderer.enabled=false;
			perso_04.renderer.enabled=true;
			perso_05.renderer.enabled=false;
			perso_06.renderer.enabled=false;
		}

		if(PlayerPrefs.GetInt("PersoSelectionne")==4)
		{
			perso_05.animation.Play();
			perso_01.renderer.enabled=false;
			perso_02.renderer.enabled=false;
			perso_03.renderer.enabled=false;
			perso_04.renderer.enabled=false;
			perso_05.renderer.enabled=true;
			perso_06.renderer.enabled=false;
		}

		if(PlayerPrefs.GetInt("PersoSelectionne")==5)
		{
			perso_06.animation.Play();
			perso_01.renderer.enabled=false;
			perso_02.renderer.enabled=false;
			perso_03.renderer.enabled=false;
			perso_04.renderer.enabled=false;
			perso_05.renderer.enabled=false;
			perso_06.renderer.enabled=true;
		}
	}

	/// <summary>
	/// Selects character 1: sends a sprite name to Grande_Image, saves index 0 and restarts typing
	/// with row 0 entry 1. Calling it mid-line replaces the text at once, because the typed text
	/// and position are reset together.
	/// </summary>
	public void CaracteristiquePerso01()
	{
		Grande_Image.SendMessage("NewSprite","S_Cecile");
		PlayerPrefs.SetInt("PersoSelectionne", 0);
		Essai_Texte = arr_Discussion[0][1];
		Texte_En_Cours = string.Empty;
		lettre_En_Cours = 0;
		StartTexte = true;

		perso_01.renderer.enabled=true;
		perso_02.renderer.enabled=false;
		perso_03.renderer.enabled=false;
		perso_04.renderer.enabled=false;
		perso_05.renderer.enabled=false;
		perso_06.renderer.enabled=false;

		// Only the chosen character plays. The other five are stopped, so switching never leaves
		// two animations running.
		perso_01.animation.Play();
		perso_02.animation.Stop();
		perso_03.animation.Stop();
		perso_04.animation.Stop();
		perso_05.animation.Stop();
		perso_06.animation.Stop();
	}

	/// <summary>
	/// Same steps as CaracteristiquePerso01, for saved index 1 and description entry 2.
	/// </summary>
	public void CaracteristiquePerso02()
	{
		Grande_Image.SendMessage("NewSprite","S_Karim");
		PlayerPrefs.SetInt("PersoSelectionne", 1);
		Essai_Texte = arr_Discussion[0][2];
		Texte_En_Cours = string.Empty;
		lettre_En_Cours = 0;
		StartTexte = true;

		perso_01.renderer.enabled=false;
		perso_02.renderer.enabled=true;
		perso_03.renderer.enabled=false;
		perso_04.renderer.enabled=false;
		perso_05.renderer.enabled=false;
		perso_06.renderer.enabled=false;

		perso_02.animation.Play();
		perso_01.animation.Stop();
		perso_03.animation.Stop();
		perso_04.animation.Stop();
		perso_05.animation.Stop();
		perso_06.animation.Stop();
	}

	public void CaracteristiquePerso03()
	{
		Grande_Image.SendMessage("NewSprite","S_Noemie");
		PlayerPrefs.SetInt("PersoSelectionne", 2);
		Essai_Texte = arr_Discussion[0][3];
		Texte_En_Cours = string.Empty;
		lettre_En_Cours = 0;
		StartTexte = true;

		perso_01.renderer.enabled=false;
		perso_02.renderer.enabled=false;
		perso_03.renderer.enabled=true;
		perso_04.renderer.enabled=false;
		perso_05.renderer.enabled=false;
		perso_06.renderer.enabled=false;

		perso_03.animation.Play();
		perso_01.animation.Stop();
		perso_02.animation.Stop();
		perso_04.animation.Stop();
		perso_05.animation.Stop();
		perso_06.animation.Stop();
	}

	public void CaracteristiquePerso04()
	{
		Grande_Image.SendMessage("NewSprite","S_Samuel");
		PlayerPrefs.SetInt("PersoSelectionne", 3);
		Essai_Texte = arr_Discussion[0][4];
		Texte_En_Cours = string.Empty;
		lettre_En_Cours = 0;
		StartTexte = true;

		perso_01.renderer.enabled=false;
		perso_02.renderer.enabled=false;
		perso_03.renderer.enabled=false;
		perso_04.renderer.enabled=true;
		perso_05.renderer.enabled=false;
		perso_06.renderer.enabled=false;

		perso_04.animation.Play();
		perso_01.animation.Stop();
		perso_02.animation.Stop();
		perso_03.animation.Stop();
		perso_05.animation.Stop();
		perso_06.animation.Stop();
	}

	public void CaracteristiquePerso05()
	{
		Grande_Image.SendMessage("NewSprite","S_Julie");
		PlayerPrefs.SetInt("PersoSelectionne", 4);
		Essai_Texte = arr_Discussion[0][5];
		Texte_En_Cours = string.Empty;
		lettre_En_Cours = 0;
		StartTexte = true;

		perso_01.renderer.enabled=false;
		perso_02.renderer.enabled=false;
		perso_03.renderer.enabled=false;
		perso_04.renderer.enabled=false;
		perso_05.renderer.enabled=true;
		perso_06.renderer.enabled=false;

		perso_05.animation.Play();
		perso_01.animation.Stop();
		perso_02.animation.Stop();
		perso_03.animation.Stop();
		perso_04.animation.Stop();
		perso_06.animation.Stop();
	}

	/// <summary>
	/// Same steps for the last character: saved index 5 and description entry 6, the final entry of
	/// row 0.
	/// </summary>
	public void CaracteristiquePerso06()
	{
		Grande_Image.SendMessage("NewSprite","S_Fabien");
		PlayerPrefs.SetInt("PersoSelectionne", 5);
		Essai_Texte = arr_Discussion[0][6];
		Texte_En_Cours = string.Empty;
		lettre_En_Cours = 0;
		StartTexte = true;

		perso_01.renderer.enabled=false;
		perso_02.renderer.enabled=false;
		perso_03.renderer.enabled=false;
		perso_04.renderer.enabled=false;
		perso_05.renderer.enabled=false;
		perso_06.renderer.enabled=true;

		perso_06.animation.Play();
		perso_01.animation.Stop();
		perso_02.animation.Stop();
		perso_03.animation.Stop();
		perso_04.animation.Stop();
		perso_05.animation.Stop();
	}
}
