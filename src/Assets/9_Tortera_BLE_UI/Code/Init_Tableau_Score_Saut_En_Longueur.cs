/*
 * Builds the long-jump results board from values stored in PlayerPrefs. Nine stored floats fill
 * nine text objects in three rows, and the best of the three row results (keys _2, _5 and _8)
 * drives everything else. Start runs as a coroutine and picks that best value. It then updates the
 * stored best score, checks qualification against the stored threshold, plays a win or loss clip,
 * moves a highlight band to the best row and splits the value into three digit displays through
 * the Gestion methods. Update waits for the clip to end and then fades the background music back
 * in once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Init_Tableau_Score_Saut_En_Longueur : MonoBehaviour
{
	/// <summary>
	/// obj_01 to obj_09 receive New_Text messages, in order, from keys Infos_Saut_En_Longueur_0 to
	/// _8. Each group of three shows a metre value, a percent value and a row result.
	/// </summary>
	public GameObject obj_01;

	public GameObject obj_02;

	public GameObject obj_03;

	public GameObject obj_04;

	public GameObject obj_05;

	public GameObject obj_06;

	public GameObject obj_07;

	public GameObject obj_08;

	public GameObject obj_09;
	/// <summary>
	/// Start moves this vertically to one of three fixed y positions, one per result row.
	/// </summary>
	public GameObject Bande_BLeu;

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
	/// Start sets this right after a clip begins playing. Update clears it once the clip ends, so
	/// the music fade-in is sent only once.
	/// </summary>
	public bool check_Fin_Du_Son;

	public IEnumerator Start()
	{
		// Start is a coroutine, so everything below runs 0.2 seconds after the object starts.
		yield return new WaitForSeconds(0.2f);
		float Temp_Compare;
		// Takes the largest of the three row results, and on a tie the later key wins: _2 = 6.1
		// and _5 = 6.1 gives _5. A missing key reads as 0.
		if (!(PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2") <= PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5")))
		{
			Temp_Compare = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2");
		}
		else
		{
			Temp_Compare = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5");
		}
		if (Temp_Compare <= PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8"))
		{
			Temp_Compare = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8");
		}
		// Only a strictly greater value counts as a new record. An equal score neither plays the
		// animation nor rewrites the stored best.
		if (!(Temp_Compare <= PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur")))
		{
			obj_Record.animation.Play();
			PlayerPrefs.SetFloat("Best_Score_Saut_En_Longueur", Temp_Compare);
		}
		obj_Longueur_De_Qualif.SendMessage("New_Text", PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours").ToString() + "m");
		// Qualifies when the best result is at least the stored threshold, so equality passes:
		// 6.50 against a threshold of 6.50 qualifies.
		if (!(Temp_Compare < PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours")))
		{
			if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Saut")
			{
				obj_Coupe.renderer.enabled = true;
			}
			else
			{
				obj_Qualifie.renderer.enabled = true;
			}
			PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Oui");
			audio.clip = a_Victoire;
			audio.Play();
			check_Fin_Du_Son = true;
			// Stores an unlock flag whose key is the current event name plus _Unlock, for example
			// Finale_Saut_Unlock.
			PlayerPrefs.SetString(PlayerPrefs.GetString("Epreuve_En_Cours") + "_Unlock", "Oui");
		}
		else
		{
			PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Non");
			audio.clip = a_Defaite;
			audio.Play();
			check_Fin_Du_Son = true;
		}
		// These three checks are not exclusive, and when rows tie the last matching branch places
		// the band. If all three results are 0, the band ends at the _8 position.
		if (Temp_Compare == PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2"))
		{
			Vector3 localPosition = Bande_BLeu.transform.localPosition;
			localPosition.y = -9.48558f;
			Bande_BLeu.transform.localPosition = localPosition;
		}
		if (Temp_Compare == PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5"))
		{
			Vector3 localPosition = Bande_BLeu.transform.localPosition;
			localPosition.y = -10.00334f;
			Bande_BLeu.transform.localPosition = localPosition;
		}
		if (Temp_Compare == PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8"))
		{
			Vector3 localPosition = Bande_BLeu.transform.localPosition;
			localPosition.y = -10.53038f;
			Bande_BLeu.transform.localPosition = localPosition;
		}
		// Each call writes one digit display from the same best value, so their order does not
		// change the result.
		Gestion_Obj_DistanceSuat(Temp_Compare);
		Gestion_Obj_DistanceSuat2(Temp_Compare);
		Gestion_Obj_DistanceSuat3(Temp_Compare);
		obj_01.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_0").ToString() + "m");
		obj_02.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_1").ToString() + "%");
		// A stored 0 is shown as the text Mordu instead of 0m.
		if (PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2") == 0)
		{
			obj_03.SendMessage("New_Text", "Mordu");
		}
		else
		{
			obj_03.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2").ToString() + "m");
		}
		obj_04.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_3").ToString() + "m");
		obj_05.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_4").ToString() + "%");
		if (PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5") == 0)
		{
			obj_06.SendMessage("New_Text", "Mordu");
		}
		else
		{
			obj_06.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5").ToString() + "m");
		}
		obj_07.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_6").ToString() + "m");
		obj_08.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_7").ToString() + "%");
		if (PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8") == 0)
		{
			obj_09.SendMessage("New_Text", "Mordu");
		}
		else
		{
			obj_09.SendMessage("New_Text", PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8").ToString() + "m");
		}
	}

	public void Update()
	{
		// Requires an object named Music_Zen in the scene when the clip ends. Clearing the flag
		// first keeps the fade-in from being sent every frame.
		if (check_Fin_Du_Son && !audio.isPlaying)
		{
			check_Fin_Du_Son = false;
			GameObject gameObject = GameObject.Find("Music_Zen");
			gameObject.SendMessage("FadeIn", 0.4f);
		}
	}

		public void Gestion_Obj_DistanceSuat(float chiffre)
	{
		// Shows only the metre units digit: 7.36 gives 7 and 12.3 gives 2. A negative input leaves
		// a negative remainder that matches no branch, so nothing is sent.
		float chiffreAffiche = Mathf.Floor(chiffre) % 10f;
		if (chiffreAffiche == 0f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 0);
		}
		else if (chiffreAffiche == 1f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 1);
		}
		else if (chiffreAffiche == 2f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 2);
		}
		else if (chiffreAffiche == 3f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 3);
		}
		else if (chiffreAffiche == 4f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 4);
		}
		else if (chiffreAffiche == 5f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 5);
		}
		else if (chiffreAffiche == 6f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 6);
		}
		else if (chiffreAffiche == 7f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 7);
		}
		else if (chiffreAffiche == 8f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 8);
		}
		else if (chiffreAffiche == 9f)
		{
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 9);
		}
	}

		public void Gestion_Obj_DistanceSuat2(float chiffre)
	{
		// Tenths digit, taken from the value rounded to hundredths: 7.36 becomes 736, then 73.6,
		// floored to 73, remainder 3.
		float chiffreAffiche = Mathf.Floor(Mathf.Round(chiffre * 100f) / 10f) % 10f;
		if (chiffreAffiche == 0f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 0);
		}
		else if (chiffreAffiche == 1f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 1);
		}
		else if (chiffreAffiche == 2f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 2);
		}
		else if (chiffreAffiche == 3f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 3);
		}
		else if (chiffreAffiche == 4f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 4);
		}
		else if (chiffreAffiche == 5f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 5);
		}
		else if (chiffreAffiche == 6f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 6);
		}
		else if (chiffreAffiche == 7f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 7);
		}
		else if (chiffreAffiche == 8f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 8);
		}
		else if (chiffreAffiche == 9f)
		{
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 9);
		}
	}

		public void Gestion_Obj_DistanceSuat3(float chiffre)
	{
		// Hundredths digit, taken from the value rounded to hundredths: 7.36 becomes 736,
		// remainder 6.
		float chiffreAffiche = Mathf.Round(chiffre * 100f) % 10f;
		if (chiffreAffiche == 0f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 0);
		}
		else if (chiffreAffiche == 1f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 1);
		}
		else if (chiffreAffiche == 2f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 2);
		}
		else if (chiffreAffiche == 3f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 3);
		}
		else if (chiffreAffiche == 4f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 4);
		}
		else if (chiffreAffiche == 5f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 5);
		}
		else if (chiffreAffiche == 6f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 6);
		}
		else if (chiffreAffiche == 7f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 7);
		}
		else if (chiffreAffiche == 8f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 8);
		}
		else if (chiffreAffiche == 9f)
		{
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 9);
		}
	}
}
