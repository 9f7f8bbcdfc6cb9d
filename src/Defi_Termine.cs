/*
 * Shows the result screen of a mini-challenge 0.1 s after start. Check_Mini_Game_En_Cours first
 * picks the goal count and label from "NumeroDuDefiEnCours". The progress text is built from
 * "CompteurItemEnCours", and comparing that value with the goal chooses success or failure: sound,
 * music fade-out, message, unlock flags and eye animation. Update can later fade the challenge
 * music back in two seconds after Wait_Fin_Fade becomes true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Defi_Termine : MonoBehaviour
{
	public GameObject obj_nombre_Item;
	public string Texte;
	public GameObject obj_Defi;
	public GameObject oeil_Droit;
	public GameObject oeil_Gauche;
	public int Nombre_Objet_Necessaire;
	public string nom_But;
	public AudioClip obj_Audio_victoire;
	public AudioClip obj_Audio_Defaite;
	public GameObject obj_Music;
	public bool Wait_Fin_Fade;
	public float Timer_Fade;
	/// <summary>
	/// These defaults match challenge 1 and stay in effect when "NumeroDuDefiEnCours" is none of 1
	/// to 10, including a missing key, which reads as 0.
	/// </summary>
	public Defi_Termine()
	{
		Nombre_Objet_Necessaire = 3;
		nom_But = "Bouteilles à trier : ";
	}
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		obj_Music = GameObject.Find("Music_Zen");
		Check_Mini_Game_En_Cours();
		// GetInt returns 0 for a missing key, so both branches give the same text. For challenge 5
		// with a count of 12, it reads "Fuites stoppées : 12/20".
		if (PlayerPrefs.HasKey("CompteurItemEnCours"))
		{
			obj_nombre_Item.SendMessage("New_Text", ((nom_But + PlayerPrefs.GetInt("CompteurItemEnCours")) + "/") + Nombre_Objet_Necessaire);
		}
		else
		{
			obj_nombre_Item.SendMessage("New_Text", ((nom_But + 0) + "/") + Nombre_Objet_Necessaire);
		}
		// A missing counter reads as 0, so the challenge counts as failed whenever the goal is at
		// least 1.
		if (PlayerPrefs.GetInt("CompteurItemEnCours") >= Nombre_Objet_Necessaire)
		{
			obj_Music.SendMessage("FadeOut2", 0);
			audio.PlayOneShot(obj_Audio_victoire);
			obj_Defi.SendMessage("New_Text", "Défi réussi!");
			// With "Mini_Epreuve_En_Cours" = 3, this writes "Mini_Epreuve_3_Unlock" and
			// "Mini_Epreuve_Coupe3_Unlock". The second key has no underscore before the number.
			PlayerPrefs.SetString("Mini_Epreuve_" + PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") + "_Unlock", "True");
			PlayerPrefs.SetString("Mini_Epreuve_Coupe" + PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") + "_Unlock", "True");
			oeil_Droit.SendMessage("jouerAnimation", "Oeil_Lapin_Happy");
			oeil_Gauche.SendMessage("jouerAnimation", "Oeil_Lapin_Happy");
		}
		else
		{
			audio.PlayOneShot(obj_Audio_Defaite);
			obj_Music.SendMessage("FadeOut2", 0);
			obj_Defi.SendMessage("New_Text", "Défi raté!");
			// On failure the event flag is still set to "True"; only the cup flag differs, set to
			// "False".
			PlayerPrefs.SetString("Mini_Epreuve_" + PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") + "_Unlock", "True");
			PlayerPrefs.SetString("Mini_Epreuve_Coupe" + PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") + "_Unlock", "False");
			oeil_Droit.SendMessage("jouerAnimation", "Oeil_Lapin_Pleure");
			oeil_Gauche.SendMessage("jouerAnimation", "Oeil_Lapin_Pleure");
		}
	}
	/// <summary>
	/// Each independent test reads the preference again, and at most one can match. An unmatched
	/// number leaves the current values unchanged.
	/// </summary>
	public void Check_Mini_Game_En_Cours()
	{
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 1)
		{
			Nombre_Objet_Necessaire = 3;
			nom_But = "Bouteilles à trier : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 2)
		{
			Nombre_Objet_Necessaire = 1;
			nom_But = "Poignée de main : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 3)
		{
			Nombre_Objet_Necessaire = 1;
			nom_But = "Choix du bon goûter : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 4)
		{
			Nombre_Objet_Necessaire = 4;
			nom_But = "Km à parcourir : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 5)
		{
			Nombre_Objet_Necessaire = 20;
			nom_But = "Fuites stoppées : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 6)
		{
			Nombre_Objet_Necessaire = 3;
			nom_But = "Eau à économiser en litres: ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 7)
		{
			Nombre_Objet_Necessaire = 31;
			nom_But = "Lumières à éteindre : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 8)
		{
			Nombre_Objet_Necessaire = 10;
			nom_But = "Boulettes à trier : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 9)
		{
			Nombre_Objet_Necessaire = 1;
			nom_But = "Remplir la gourde : ";
		}
		if (PlayerPrefs.GetInt("NumeroDuDefiEnCours") == 10)
		{
			Nombre_Objet_Necessaire = 4;
			nom_But = "Amis à emmener : ";
		}
	}
	public void Update()
	{
		if (Wait_Fin_Fade)
		{
			// Timer_Fade builds on its current value and is never reset in this class. The fade-in
			// fires on the first frame where it reaches 2 seconds.
			Timer_Fade += Time.deltaTime;
			if (Timer_Fade >= 2)
			{
				Wait_Fin_Fade = false;
				obj_Music.SendMessage("FadeIn_Musc_Defi", 0.4f);
			}
		}
	}
}
