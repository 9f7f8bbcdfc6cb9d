/*
 * Builds the end-of-race results board. After a short delay it reads the player's time, accuracy
 * and placement from PlayerPrefs, shows the time as four digit objects and fills three name/time
 * rows. It then updates the stored best score and decides whether the player qualified or, in a
 * final, won. Start plays a win or loss clip and sets check_Fin_Du_Son, and Update waits for that
 * clip to end before fading in the "Music_Zen" object on success. Every display object is driven
 * through SendMessage with "New_Text" or "Change_Chiffre", so those receivers must exist on the
 * assigned objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Init_Tableau_Score_Course : MonoBehaviour {
	public GameObject obj_Nom_01;
	public GameObject obj_Nom_02;
	public GameObject obj_Nom_03;
	
	public GameObject obj_Temps_01;
	public GameObject obj_Temps_02;
	public GameObject obj_Temps_03;
	
	public GameObject obj_07;
	public GameObject obj_08;
	public GameObject obj_09;
	public GameObject Bande_BLeu;
	
	/// <summary>
	/// Digit displays for the tens, units, tenths and hundredths of the time, each fed by one of
	/// the Gestion_Obj_DistanceSuat helpers below.
	/// </summary>
	public GameObject obj_Chiffre_Dixaine_Seconde;
	public GameObject obj_Chiffre_Metre;
	public GameObject obj_Chiffre_Dixieme;
	public GameObject obj_Chiffre_Centieme;
	public GameObject obj_Record;
	public GameObject obj_Qualifie;
	public GameObject obj_Coupe;
	public GameObject obj_Longueur_De_Qualif;
	
	public AudioClip a_Victoire;
	public AudioClip a_Defaite;
	/// <summary>
	/// Set true by Start right after a clip starts playing; Update clears it once the clip stops,
	/// so the music check runs only once.
	/// </summary>
	public bool check_Fin_Du_Son;
	public GameObject obj_Precision;
	
	/// <summary>
	/// PlayerPrefs key names read in Start; the other keys in this class are written as literals.
	/// </summary>
	public string Temps_En_Cours = "Temps_Course_EnCours";
	public string Precision_Globale_En_Cours = "Precision_Globale_Course_En_Cours";
	public string Best_Score = "Best_Score_Course";
	public string Epreuve = "Qualif_Course";
	public string Temps_Qualif_Qualif = "Temps_Qualif_Course_Qualif";

	/// <summary>
	/// sens multiplies the computer time gaps, so 1 places the computers behind the player and -1
	/// ahead; offset is subtracted only from Ordi2's time in the third-place layout.
	/// </summary>
	public int sens = 1;
	public float offset;

	/// <summary>
	/// Kept as a field because Update compares it against the qualifying time again after the sound
	/// ends.
	/// </summary>
	public float Temp_Compare;

	/************************************************** FUNCTION ICI ***************************************************/
	public IEnumerator Start () {
		yield return new WaitForSeconds (0.2f);
		
		// Rounded to hundredths, for example 12.347 becomes 1234.7, then 1235, then 12.35.
		Temp_Compare = Mathf.Round(PlayerPrefs.GetFloat(Temps_En_Cours)*100)/100;
		
		// For 12.35 the four helpers send 1, 2, 3 and 5.
		Gestion_Obj_DistanceSuat0 (Temp_Compare);
		Gestion_Obj_DistanceSuat (Temp_Compare);
		Gestion_Obj_DistanceSuat2 (Temp_Compare);
		Gestion_Obj_DistanceSuat3 (Temp_Compare);
		
		// Accuracy is floored before display, so 87.9 shows as "87%".
		obj_Precision.SendMessage("New_Text", Mathf.Floor(PlayerPrefs.GetFloat(Precision_Globale_En_Cours)).ToString()+"%");
		
		//*************************** Partie gestion des ordis et player ****************************
		
		float Temps_Player = Mathf.Round(PlayerPrefs.GetFloat(Temps_En_Cours)*100)/100;
		// The stored gap is scaled by 0.15 and floored to hundredths, so a stored 7.8 becomes
		// floor(117)/100 = 1.17 seconds added to the player's time.
		float distance_Ordi_01 = Mathf.Floor(PlayerPrefs.GetFloat("Distance_Player_Ordi_01_En_Cours")*15)/100;
		float distance_Ordi_02 = Mathf.Floor(PlayerPrefs.GetFloat("Distance_Player_Ordi_02_En_Cours")*15)/100;
		
		// "Resultat" decides which row the player takes; any value other than the three handled
		// ones leaves all rows unchanged.
		if(PlayerPrefs.GetString("Resultat")=="Premier")
		{
			obj_Nom_01.SendMessage("New_Text", "Joueur");
			obj_Temps_01.SendMessage("New_Text", Temps_Player.ToString());
			
			obj_Nom_02.SendMessage("New_Text", "Ordi1");
			obj_Temps_02.SendMessage("New_Text", (Temps_Player + sens*distance_Ordi_01).ToString());
			
			obj_Nom_03.SendMessage("New_Text", "Ordi2");
			obj_Temps_03.SendMessage("New_Text", (Temps_Player + sens*distance_Ordi_02).ToString());
		}
		
		else if(PlayerPrefs.GetString("Resultat")=="Deuxieme")
		{
			obj_Nom_01.SendMessage("New_Text", "Ordi1");
			obj_Temps_01.SendMessage("New_Text", (Temps_Player + sens*distance_Ordi_01).ToString());
			
			obj_Nom_02.SendMessage("New_Text", "Joueur");
			obj_Temps_02.SendMessage("New_Text", Temps_Player.ToString());
			
			obj_Nom_03.SendMessage("New_Text", "Ordi2");
			obj_Temps_03.SendMessage("New_Text", (Temps_Player + sens*distance_Ordi_02).ToString());
		}
		
		else if(PlayerPrefs.GetString("Resultat")=="Troisieme")
		{
			obj_Nom_01.SendMessage("New_Text", "Ordi1");
			obj_Temps_01.SendMessage("New_Text", (Temps_Player + sens*distance_Ordi_01).ToString());
			
			obj_Nom_02.SendMessage("New_Text", "Ordi2");
			// Only this row uses offset, so Ordi2 can be shown with a time different from its
			// plain gap.
			obj_Temps_02.SendMessage("New_Text", (Temps_Player + sens*distance_Ordi_02-offset).ToString());
			
			obj_Nom_03.SendMessage("New_Text", "Joueur");
			obj_Temps_03.SendMessage("New_Text", Temps_Player.ToString());
		}

		//*************************** Partie gestion du New Record et Best Score ****************************
		
		if(!PlayerPrefs.HasKey(Best_Score) || PlayerPrefs.GetFloat(Best_Score)==0) 	PlayerPrefs.SetFloat(Best_Score,30);
		// Strictly less than: matching the stored best neither plays the record animation nor
		// rewrites the value.
		if(Temp_Compare < PlayerPrefs.GetFloat(Best_Score))
		{
			obj_Record.animation.Play();
			PlayerPrefs.SetFloat(Best_Score, Temp_Compare);
		}

		//*************************** Partie gestion des qualifications ****************************

        if(PlayerPrefs.GetString("Epreuve_En_Cours") != "Finale_Course" && PlayerPrefs.GetString("Epreuve_En_Cours") != "Finale_Natation")
        {
            // Outside the two finals, the player qualifies on time, and a time exactly equal to
            // the threshold counts as qualified.
            obj_Longueur_De_Qualif.SendMessage("New_Text", PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours").ToString());
            
            if(Temp_Compare <= PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours"))
            {
                obj_Qualifie.renderer.enabled = true;
                // Success also writes the unlock flag under the current event name plus "_Unlock",
                // so an event "X" sets "X_Unlock" to "Oui".
                PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Oui");
                audio.clip = a_Victoire;
                audio.Play();
                check_Fin_Du_Son=true;
                
                //nouveau for unlock
                PlayerPrefs.SetString( PlayerPrefs.GetString("Epreuve_En_Cours")+"_Unlock", "Oui");
                
            }
            else
            {
                PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Non");
                audio.clip = a_Defaite;
                audio.Play();
                check_Fin_Du_Son=true;
            }      
        }
        else
        {
            // In a final the threshold text is replaced by "Finir 1er", because only a first place
            // wins there.
            obj_Longueur_De_Qualif.SendMessage("New_Text", "Finir 1er");
        
            if(PlayerPrefs.GetString("Resultat")=="Premier")
            {
                // The cup is shown only for a final won in first place, and the qualified marker
                // only in the branch above.
                obj_Coupe.renderer.enabled = true;
                PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Oui");
                audio.clip = a_Victoire;
                audio.Play();
                check_Fin_Du_Son=true;
                
                //nouveau for unlock
                PlayerPrefs.SetString( PlayerPrefs.GetString("Epreuve_En_Cours")+"_Unlock", "Oui");
                
            }
            else
            {
                PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Non");
                audio.clip = a_Defaite;
                audio.Play();
                check_Fin_Du_Son=true;
            }
        }
	}
	

	/************************************************** UPDATE ICI ***************************************************/	
	public void Update () 
	{
		// Polled every frame, but the flag limits the work to the first frame after the result
		// clip has stopped.
		if(check_Fin_Du_Son && !audio.isPlaying)
		{
			check_Fin_Du_Son=false;
			// Looked up by name only at that moment, so the music object must exist in the scene
			// by the time the clip ends.
			GameObject Music_Zen = GameObject.Find("Music_Zen");
			
			// Repeats Start's success test with the same stored values, so the music fades in only
			// after a victory clip.
			if(PlayerPrefs.GetString("Epreuve_En_Cours") != "Finale_Course" && PlayerPrefs.GetString("Epreuve_En_Cours") != "Finale_Natation")
            {
                if(Temp_Compare <= PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours"))
                {
                    Music_Zen.SendMessage("FadeIn", 0.4f);
                }
            }
            
            else
            {
                if(PlayerPrefs.GetString("Resultat")=="Premier")
                {
                    Music_Zen.SendMessage("FadeIn", 0.4f);
                }
            }
		}
	}
	
	
	
	
	
	/************************************************** FONCTION ICI ***************************************************/
	
	public void Gestion_Obj_DistanceSuat0(float chiffre)
	{
		// Tens digit: 12.35 gives floor(1.235) = 1. Only values 0 to 9 are sent, so a time of 100
		// or more leaves the display unchanged.
		float chiffre2 = Mathf.Floor(chiffre/10);
	
		if(chiffre2 == 0)								obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 0);
		else if(chiffre2 == 1)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 1);
		else if(chiffre2 == 2)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 2);
		else if(chiffre2 == 3)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 3);
		else if(chiffre2 == 4)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 4);
		else if(chiffre2 == 5)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 5);
		else if(chiffre2 == 6)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 6);
		else if(chiffre2 == 7)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 7);
		else if(chiffre2 == 8)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 8);
		else if(chiffre2 == 9)							obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 9);
	}
	
	public void Gestion_Obj_DistanceSuat(float chiffre)
	{
		// Units digit: floor(12.35) = 12, and 12 % 10 = 2.
		float chiffre2 = Mathf.Floor(chiffre) % 10;
	
		if(chiffre2 == 0)								obj_Chiffre_Metre.SendMessage("Change_Chiffre", 0);
		else if(chiffre2 == 1)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 1);
		else if(chiffre2 == 2)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 2);
		else if(chiffre2 == 3)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 3);
		else if(chiffre2 == 4)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 4);
		else if(chiffre2 == 5)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 5);
		else if(chiffre2 == 6)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 6);
		else if(chiffre2 == 7)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 7);
		else if(chiffre2 == 8)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 8);
		else if(chiffre2 == 9)							obj_Chiffre_Metre.SendMessage("Change_Chiffre", 9);
	}	
	
	public void Gestion_Obj_DistanceSuat2(float chiffre)
	{
		// Tenths digit: floor(123.5) = 123, and 123 % 10 = 3.
		float chiffre2 = Mathf.Floor(chiffre*10) % 10;
	
		if(chiffre2 == 0)								obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 0);
		else if(chiffre2 == 1)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 1);
		else if(chiffre2 == 2)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 2);
		else if(chiffre2 == 3)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 3);
		else if(chiffre2 == 4)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 4);
		else if(chiffre2 == 5)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 5);
		else if(chiffre2 == 6)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 6);
		else if(chiffre2 == 7)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 7);
		else if(chiffre2 == 8)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 8);
		else if(chiffre2 == 9)							obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 9);
	}
	
	public void Gestion_Obj_DistanceSuat3(float chiffre)
	{
		// Hundredths digit uses Round rather than Floor, so a value stored just under 12.35 still
		// yields round(1235) % 10 = 5.
		float chiffre2 = Mathf.Round(chiffre*100) % 10;
	
		if(chiffre2 == 0)								obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 0);
		else if(chiffre2 == 1)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 1);
		else if(chiffre2 == 2)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 2);
		else if(chiffre2 == 3)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 3);
		else if(chiffre2 == 4)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 4);
		else if(chiffre2 == 5)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 5);
		else if(chiffre2 == 6)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 6);
		else if(chiffre2 == 7)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 7);
		else if(chiffre2 == 8)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 8);
		else if(chiffre2 == 9)							obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 9);
	}
}
