/*
 * Shows a saved best score as separate digit objects. Start launches one coroutine for each ticked
 * event flag. Each coroutine reads its PlayerPrefs float after a short wait and passes it to the
 * digit helpers. Each helper extracts one decimal place (tens, units, tenths or hundredths) and
 * sends it as an int to its own digit object through SendMessage "Change_Chiffre". The component
 * keeps no state beyond its inspector fields.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Afficher_Best_Score : MonoBehaviour
{
	/// <summary>
	/// Each digit object must be assigned for any routine that writes to it, or its SendMessage
	/// call fails on the missing reference.
	/// </summary>
	public GameObject obj_Chiffre_Dixaine_Seconde;
	public GameObject obj_Chiffre_Metre;
	public GameObject obj_Chiffre_Dixieme;
	public GameObject obj_Chiffre_Centieme;
	
	/////
	
	public bool Pour_Le_Saut;
	public bool Pour_La_Course;
	public bool Pour_La_Natation;

    public virtual void Start ()
	{
		// The flags are independent: if several are ticked, several coroutines run and write to
		// the same digit objects.
		if (Pour_Le_Saut)
		StartCoroutine(Best_Score_Saut());
		
		if (Pour_La_Course)
		StartCoroutine(Best_Score_Course());
		
		if (Pour_La_Natation)
		StartCoroutine(Best_Score_Natation());
		
	}

    /// <summary>
    /// The jump routine does not call the tens helper, so obj_Chiffre_Dixaine_Seconde is left
    /// unchanged here and only units, tenths and hundredths are set.
    /// </summary>
    public virtual IEnumerator Best_Score_Saut ()
	{
   		// The score is read only after this 0.02 second wait, not in the same frame as Start.
   		yield return new WaitForSeconds (0.02f);
		
		// GetFloat returns 0 when the key has never been saved, which shows as all zeros.
		Gestion_Obj_DistanceSuat(PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur"));
		
		Gestion_Obj_DistanceSuat2(PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur"));
		
		Gestion_Obj_DistanceSuat3(PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur"));
		
	}
	
	public virtual IEnumerator Best_Score_Course ()
	{
   		yield return new WaitForSeconds (0.02f);
		
		// Example for 12.5: tens 1, units 2, tenths 5, hundredths 0.
		Gestion_Obj_DistanceSuat0(PlayerPrefs.GetFloat("Best_Score_Course"));
		
		Gestion_Obj_DistanceSuat(PlayerPrefs.GetFloat("Best_Score_Course"));
		
		Gestion_Obj_DistanceSuat2(PlayerPrefs.GetFloat("Best_Score_Course"));
		
		Gestion_Obj_DistanceSuat3(PlayerPrefs.GetFloat("Best_Score_Course"));
	}
	
	public virtual IEnumerator Best_Score_Natation ()
	{
   		yield return new WaitForSeconds (0.02f);
		
		Gestion_Obj_DistanceSuat0(PlayerPrefs.GetFloat("Best_Score_Natation"));
		
		Gestion_Obj_DistanceSuat(PlayerPrefs.GetFloat("Best_Score_Natation"));
		
		Gestion_Obj_DistanceSuat2(PlayerPrefs.GetFloat("Best_Score_Natation"));
		
		Gestion_Obj_DistanceSuat3(PlayerPrefs.GetFloat("Best_Score_Natation"));
	}
	
	
	//////////FLOAT
	
	public virtual void Gestion_Obj_DistanceSuat0 (float chiffre)
	{
		//gestione obj chiffre distance suat
		
		float div = Mathf.Floor(chiffre/10);
		
		// Only quotients 0 to 9 match, so a score of 100 or more, or a negative one, sends nothing
		// and the digit keeps its previous value.
		if(div == 0)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 0);
		
		else if(div == 1)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 1);
		
		else if(div == 2)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 2);
		
		else if(div == 3)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 3);
		
		else if(div == 4)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 4);
		
		else if(div == 5)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 5);
		
		else if(div == 6)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 6);
		
		else if(div == 7)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 7);
		
		else if(div == 8)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 8);
		
		else if(div == 9)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 9);
	}


	public void Gestion_Obj_DistanceSuat (float chiffre)
	{
		//gestion obj chiffre distance suat
		
		float div = Mathf.Floor(chiffre) % 10;
		
		// Flooring before % keeps only the units digit; a negative score gives a negative
		// remainder in C#, which no branch matches.
		if(div == 0)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 0);
		
		else if(div == 1)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 1);
		
		else if(div == 2)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 2);
		
		else if(div == 3)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 3);
		
		else if(div == 4)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 4);
		
		else if(div == 5)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 5);
		
		else if(div == 6)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 6);
		
		else if(div == 7)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 7);
		
		else if(div == 8)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 8);
		
		else if(div == 9)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre", 9);
	}
	
	
	public void Gestion_Obj_DistanceSuat2 (float chiffre)
	{
		//gestion obj chiffre distance suat
		
		float div = Mathf.Floor(chiffre*10) % 10;
		
		// Multiplying by 10 moves the tenths into the units place, e.g. 12.5 gives 125 and
		// remainder 5.
		if(div == 0)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 0);
		
		else if(div == 1)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 1);
		
		else if(div == 2)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 2);
		
		else if(div == 3)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 3);
		
		else if(div == 4)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 4);
		
		else if(div == 5)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 5);
		
		else if(div == 6)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 6);
		
		else if(div == 7)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 7);
		
		else if(div == 8)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 8);
		
		else if(div == 9)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 9);
	}
	
		
	public void Gestion_Obj_DistanceSuat3 (float chiffre)
	{
		//gestion obj chiffre distance suat
		
		float div = Mathf.Floor(chiffre*100) % 10;
		
		// Same shift by 100 for hundredths: 12.5 gives 1250, remainder 0.
		if(div == 0)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 0);
		
		else if(div == 1)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 1);
		
		else if(div == 2)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 2);
		
		else if(div == 3)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 3);
		
		else if(div == 4)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 4);
		
		else if(div == 5)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 5);
		
		else if(div == 6)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 6);
		
		else if(div == 7)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 7);
		
		else if(div == 8)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 8);
		
		else if(div == 9)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 9);
	}
}
