/*
 * Runs a timed running race: the Start coroutine fires a start sound and steps the player's
 * runner, and the two rival runners if both are set, forward into a run. Update then moves the
 * runners, scrolls three circle objects left and uses FindClosestEnemy to pick the current circle
 * near this object. A "y" key press or left click within 2 units of that circle validates it
 * through AddSpeed. A mistimed press, or a red circle left behind, goes through RemoveSpeed, which
 * slows the circles, speeds the rivals and adds time. Reaching an object named "Fin_De_Course"
 * ends the race.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scenar_Course_Old : MonoBehaviour {
	
	public GameObject Coureur;
	
	public AudioClip a_Pistolet;
	
	public bool Move;
	public bool Debut_Epreuve;
	public bool Fin_Epreuve;
	public bool Fin_Epreuve_One = true;
	
	public float Move_Speed = 0.1f;
	
	public GameObject Cercle_01;
	public GameObject Cercle_02;
	public GameObject Cercle_03;
	public float Cercle_Speed = 5;
	
	public GameObject Cercle_En_Cours;
	
	
	public Vector3 position;
	public int distance = 1;
	
	
	public AudioClip a_Ok;
	public AudioClip a_Wrong;
	
	public GameObject Runner_Concurrent_01;
	public GameObject Runner_Concurrent_02;
	public float Move_Speed_Concurrent = 0.1f;
	
	public string animGo = "Anim_Go";
	public string Anim_Run = "Anim_Run";
	public float Wait = 0.2f;
	
	public float Distance_Parcouru_Coureur;
	public GameObject G_anneaux;
	public float Distance_Entre_Player_Et_Cercle;
	public float Pourcentage_Precision;
	public bool StartTimer;
	public float Timer;
	public GameObject obj_Timer;
	
	public bool b_Lose_Timer;
	public float Lose_Timer;
	
	public float Precision_Globale;
	
	public float precision_Addition;
	
	public int nombre_De_Pastille_Dans_Le_Niveau;
	
	public int[] arr = new int[43];
	
	public int array_en_cours;
	
	public bool b_Offset_Final_Course;
	
	public IEnumerator Start()
	{
		// Unity runs Start as a coroutine, so the race begins one second after the scene starts.
		yield return new WaitForSeconds(1);
		StartTimer = true;
		
		if(audio.isPlaying == false)
					audio.PlayOneShot(a_Pistolet);
		
		Coureur.SendMessage(animGo);
		
		Vector3 posCoureur = Coureur.transform.position;
			posCoureur.x += 0.5f;
		Coureur.transform.position = posCoureur;
	
		// Rivals are handled only when both are assigned; every rival step in this class uses the
		// same check.
		if(Runner_Concurrent_01 && Runner_Concurrent_02)
		{
			Runner_Concurrent_01.SendMessage(animGo);
		Vector3 posConcurrent_01 = Runner_Concurrent_01.transform.position;
			posConcurrent_01.x += 0.5f;
		Runner_Concurrent_01.transform.position = posConcurrent_01;
		
			Runner_Concurrent_02.SendMessage(animGo);
		Vector3 posConcurrent_02 = Runner_Concurrent_02.transform.position;
			posConcurrent_02.x += 0.5f;
		Runner_Concurrent_02.transform.position = posConcurrent_02;
		}
		
		yield return new WaitForSeconds(Wait);
		
		posCoureur = Coureur.transform.position;
			posCoureur.x += 0.5f;
		Coureur.transform.position = posCoureur;
		
		Coureur.SendMessage(Anim_Run);
		
		if(Runner_Concurrent_01 && Runner_Concurrent_02)
		{
		Vector3 posConcurrent_01 = Runner_Concurrent_01.transform.position;
			posConcurrent_01.x += 0.5f;
		Runner_Concurrent_01.transform.position = posConcurrent_01;
		Runner_Concurrent_01.SendMessage(Anim_Run);
		
		Vector3 posConcurrent_02 = Runner_Concurrent_02.transform.position;
			posConcurrent_02.x += 0.5f;
		Runner_Concurrent_02.transform.position = posConcurrent_02;
		Runner_Concurrent_02.SendMessage(Anim_Run);
		}
		// Move is set only after both start steps, so Update does not move the runners during the
		// start sequence.
		Move = true;
	}
	public void Update () {
		
		// After a miss, b_Lose_Timer stays set for about 0.4 seconds, and during that time
		// RemoveSpeed skips the wrong-answer sound.
		if(b_Lose_Timer == true)
		{
			Lose_Timer += Time.deltaTime;
			
			if(Lose_Timer > 0.4f)
			{
				Lose_Timer = 0;
				b_Lose_Timer = false;
			}
		}
		
		if(StartTimer == true)
		{
			Timer += Time.deltaTime;
		 	obj_Timer.SendMessage("New_Text","Time : " + Timer.ToString());
		}
		
			if(Fin_Epreuve == true)
			{
				//Calcul de la precision
				Precision_Globale = precision_Addition/nombre_De_Pastille_Dans_Le_Niveau;
				
				// The player's speed eases down to zero at 10 units per second, so the default 0.1
				// reaches zero in the first frame.
				Move_Speed = Mathf.MoveTowards(Move_Speed ,0, 10 * Time.deltaTime);
				
				// Fin_Epreuve_One makes the arrival message and the timer stop happen once.
				if(Fin_Epreuve_One == true)
				{
					Coureur.SendMessage("Arrivee");
					Fin_Epreuve_One = false;
					StartTimer = false;
				}
			}
		
		if(Move == true)
		{
			if(Debut_Epreuve == false)
			{
		 		Vector3 posCoureur = Coureur.transform.position;
			posCoureur.x += Move_Speed * Time.deltaTime;
				Coureur.transform.position = posCoureur;
			}
			
			if(Runner_Concurrent_01 && Runner_Concurrent_02 && Fin_Epreuve == false)
			{
		 		Vector3 posConcurrent_01 = Runner_Concurrent_01.transform.position;
			// Both rivals share a base speed, with rival 1 getting 0.25 extra and rival 2 getting
			// 0.05 extra; after the finish both run at a fixed 8 units per second.
			posConcurrent_01.x += (Move_Speed_Concurrent + 0.25f)*Time.deltaTime;
				Runner_Concurrent_01.transform.position = posConcurrent_01;
		
		 		Vector3 posConcurrent_02 = Runner_Concurrent_02.transform.position;
			posConcurrent_02.x += (Move_Speed_Concurrent + 0.05f)*Time.deltaTime;
				Runner_Concurrent_02.transform.position = posConcurrent_02;
			}
			else if(Runner_Concurrent_01 && Runner_Concurrent_02 && Fin_Epreuve == true)
			{
		 		Vector3 posConcurrent_01 = Runner_Concurrent_01.transform.position;
				posConcurrent_01.x += 8 * Time.deltaTime;
				Runner_Concurrent_01.transform.position = posConcurrent_01;
		
		 		Vector3 posConcurrent_02 = Runner_Concurrent_02.transform.position;
				posConcurrent_02.x += 8 * Time.deltaTime;
				Runner_Concurrent_02.transform.position = posConcurrent_02;
			}
			
		}
		
		// The circles scroll whether or not Move is set, so they already move during the start
		// wait.
		Vector3 posCercle_01 = Cercle_01.transform.position;
			posCercle_01.x -= Cercle_Speed * Time.deltaTime;
			Cercle_01.transform.position = posCercle_01;
			
		Vector3 posCercle_02 = Cercle_02.transform.position;
			posCercle_02.x -= Cercle_Speed * Time.deltaTime;
			Cercle_02.transform.position = posCercle_02;
			
		Vector3 posCercle_03 = Cercle_03.transform.position;
			posCercle_03.x -= Cercle_Speed * Time.deltaTime;
			Cercle_03.transform.position = posCercle_03;
			
			
		FindClosestEnemy();
		
				
		// A hit needs the current circle within 2 units on x of the position stored by
		// FindClosestEnemy and not yet validated. Any other press, including one on an already
		// validated circle, counts as a miss.
		if(Cercle_En_Cours != null)
			if(Input.GetKeyDown("y") || Input.GetMouseButtonDown(0))
				if(Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 2 && Cercle_En_Cours.tag != "rond_Valide")
				{
					G_anneaux.SendMessage("Scale");
					Cercle_En_Cours.tag = "rond_Valide";
					AddSpeed();
					
					Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x;
					
					if(Distance_Entre_Player_Et_Cercle > 0)
					{
						// Precision drops by 50 points per unit of offset on either side: an
						// offset of 0.5 or -0.5 gives 75, and an offset of 2 gives 0.
						Pourcentage_Precision = 100 - ((Distance_Entre_Player_Et_Cercle * 100)/2);
					}
					else
					{
						Pourcentage_Precision = 100 + ((Distance_Entre_Player_Et_Cercle * 100)/2);
					}
					
					Coureur.SendMessage("AddSpeed", Pourcentage_Precision);
				}
				else
				{
					G_anneaux.SendMessage("Scale");
					RemoveSpeed();
					
					Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x;
					
					Coureur.SendMessage("RemoveSpeed");
				}
	}
	
	/// <summary>
	/// Repeats the start steps for the player's runner only, with a fixed 0.2 second wait and
	/// literal animation names.
	/// </summary>
	public IEnumerator Coureur_Sort_Starting_Block()
	{
				Coureur.SendMessage("Anim_Go");
		
		Vector3 posCoureur = Coureur.transform.position;
			posCoureur.x += 0.5f;
		Coureur.transform.position = posCoureur;
	
						yield return new WaitForSeconds(0.2f);
		
		posCoureur = Coureur.transform.position;
			posCoureur.x += 0.5f;
		Coureur.transform.position = posCoureur;
		
		Coureur.SendMessage("Anim_Run");
	}
	
	public void AddSpeed()
	{
		
		if(audio.isPlaying == false)
				audio.PlayOneShot(a_Ok);
		
		// Speed can overshoot the cap by one step: 11.9 rises to 12.1, and the next hit clamps it
		// back to 12 without easing the rivals.
		if(Cercle_Speed > 12)
			Cercle_Speed = 12;
		else if(Cercle_Speed <= 12)
		{
			Cercle_Speed  += 0.2f;
			
			Move_Speed_Concurrent -= 0.05f;
		}
		
	}
	
	public void RemoveSpeed()
	{
			if(b_Lose_Timer == false)
			{
				b_Lose_Timer = true;
				
				if(audio.isPlaying == false)
						audio.PlayOneShot(a_Wrong);
			}
		if(Cercle_Speed > 12)
		{
				Cercle_Speed = 12;
				
				// The rivals catch up harder the further the player leads rival 1: a lead over 2
				// units adds 0.6, over 1 adds 0.4, over 0.5 adds 0.2 and over 0 adds 0.1. A player
				// behind, or a missing rival 1, adds nothing.
				float Diff_Dist_02 = Runner_Concurrent_01 ? (Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x) : 0;
				if(Diff_Dist_02 > 2)
				{
					Move_Speed_Concurrent  += 0.6f;
				}
				else if(Diff_Dist_02 > 1)
				{
					Move_Speed_Concurrent  += 0.4f;
				}
				else if(Diff_Dist_02 > 0.5f)
				{
					Move_Speed_Concurrent  += 0.2f;
				}
				else if(Diff_Dist_02 > 0)
				{
					Move_Speed_Concurrent  += 0.1f;
				}
		}
		else if(Cercle_Speed <= 12)
		{
				float Diff_Dist = Runner_Concurrent_01 ? (Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x) : 0;
				Cercle_Speed  -= 0.2f;
				if(Diff_Dist > 2)
				{
					Move_Speed_Concurrent  += 0.6f;
				}
				else if(Diff_Dist > 1)
				{
					Move_Speed_Concurrent  += 0.4f;
				}
				else if(Diff_Dist > 0.5f)
				{
					Move_Speed_Concurrent  += 0.2f;
				}
				else if(Diff_Dist > 0)
				{
					Move_Speed_Concurrent  += 0.1f;
				}
		}
		
		// Every miss adds a 0.4 second penalty, even while the wrong-answer sound is being
		// suppressed.
		Timer += 0.4f;
			}
	
	public void FindClosestEnemy () {
    GameObject[] gos;
    // Rescanned every frame. Squared distance is compared with distance, so the default of 1 means
    // a 1-unit radius, and the last match in the array becomes the current circle.
    gos = GameObject.FindGameObjectsWithTag("rond_Avant"); 
    foreach (GameObject go in gos)
    { 
        // The hit test in Update reads this value; it is refreshed only while at least one tagged
        // object exists.
        position = transform.position;
        Vector3 diff = (go.transform.position - position);
        float curDistance = diff.sqrMagnitude; 
        
        if (curDistance <= distance)
        { 
        			Cercle_En_Cours = go;
							go.SendMessage("Change_Color_Red");
									if(go.name == "Final_Course")
									{
										b_Offset_Final_Course = true;
									}
									
									if(go.name == "Fin_De_Course")
									{
										Fin_Epreuve = true;
									}
		}
	 }
	 
	 GameObject[] gosR;
	 gosR = GameObject.FindGameObjectsWithTag("rond_Rouge");
    foreach (GameObject gob in gosR)
    { 
        position = transform.position;
        Vector3 diffb = (gob.transform.position - position);
        float curDistanceb = diffb.sqrMagnitude; 
        
        // With the default distance of 1, a red circle more than 2 units away counts as a miss.
        // Retagging it keeps the penalty from being applied again.
        if (curDistanceb > 4*distance)
        { 
        			RemoveSpeed();
							gob.tag = "rond_Valide";
		}
	 }
}
}
