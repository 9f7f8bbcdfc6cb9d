/*
 * Runs one swimming race and its scoring. Start waits 0.02 s, loads sprite sets for Coureur and
 * the two rivals from PlayerPrefs, and fills the intro texts. A click calls DebutCourse, which
 * arms a countdown; Update advances it and then sets Move. Each frame Update moves Coureur toward
 * target_Piscine and turns it at that x, moves the rivals and the ring object, and calls
 * FindClosestEnemy, which ticks the chrono, drives the digit displays and retags rings by
 * distance. Clicks on rings call AddSpeed or RemoveSpeed; arriving back at -3 calls
 * FinDeCourse_Natation, which ranks the player and, one second later, Fin_De_La_Course. State
 * lives in public fields and GameObject tags.
 */
using UnityEngine;
using System.Collections;

public class Scenar_Natation : MonoBehaviour
{
	public GameObject Coureur;
	public AudioClip a_Pistolet;
	public bool Move;
	public bool Debut_Epreuve;
	public bool Fin_Epreuve;
	/// <summary>
	/// Starts true so the one-time block in Update's Fin_Epreuve branch runs once per attempt;
	/// Init_Essai sets it back to true.
	/// </summary>
	public bool Fin_Epreuve_One = true;
	public float Move_Speed = 0.1f;
	
	public GameObject Cercle_01;
	public GameObject Cercle_02;
	public GameObject Cercle_03;
	public GameObject Cercle_04;
	
	public GameObject Cercle_01_Phase2;
	public GameObject Cercle_02_Phase2;
	public GameObject Cercle_03_Phase2;
	public GameObject Cercle_04_Phase2;
	
	/// <summary>
	/// Units per second along x that the active ring object scrolls in Update; Init_Essai sets it
	/// to 8.
	/// </summary>
	public float Cercle_Speed = 5 ;	
	public GameObject Cercle_En_Cours;	
	/// <summary>
	/// Copied from this component's own transform on every loop pass in FindClosestEnemy; Update
	/// measures click offsets and the board distance from its x.
	/// </summary>
	public Vector3 position;		
	/// <summary>
	/// Compared against squared distances in FindClosestEnemy, so with 1 a plain ring counts as
	/// near within 1 unit and a long ring within sqrt(10), about 3.16 units.
	/// </summary>
	public int distance = 1;
	public AudioClip a_Ok;
	public AudioClip a_Wrong;
	
	public GameObject Runner_Concurrent_01;
	public GameObject Runner_Concurrent_02;
	/// <summary>
	/// Rival speed in units per second on the outward leg. After the turn it feeds the return
	/// formula in Update, where a more negative value makes the rivals faster.
	/// </summary>
	public float Move_Speed_Concurrent = 0.1f;
	
	public Vector3 delta;
	/// <summary>
	/// Assigned nowhere in this class.
	/// </summary>
	private  Vector3 lastPos;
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

	public GameObject obj_Precision;
	/// <summary>
	/// Divisor that turns the summed click precisions into Precision_Globale. At 0 the float
	/// division yields infinity, or NaN when the sum is also 0.
	/// </summary>
	public int nombre_De_Pastille_Dans_Le_Niveau;
	
	/// <summary>
	/// Zeroed element by element in Init_Essai.
	/// </summary>
	public int[] arr = new int[43];
	public int array_en_cours = 0;
	
	public bool b_Offset_Final_Course = false;
	
	/// <summary>
	/// Running sum of every accepted click precision in percent; Resultat and FinDeCourse_Natation
	/// divide it by nombre_De_Pastille_Dans_Le_Niveau.
	/// </summary>
	public float Pourcentage_Vitesse_Max_Avant_Saut;
	/// <summary>
	/// Stage of the jump branch in Update: "Monte" while rising, "Descente" while falling, "Fin"
	/// after landing.
	/// </summary>
	public string Saut_monte = "Monte";
	
	
	public GameObject obj_Score;
	
	
	public float longueur_Saut;
	
	public bool CheckSaut;
	
	/// <summary>
	/// Divisor in the Planche formula: with 40, a board distance of 4 gives 3 * 4 / 40 = 0.3.
	/// </summary>
	public int Distance_Planche = 40;

	public GameObject obj_Planche;
	
	public GameObject obj_Planche_01; 
	public GameObject obj_Planche_02; 
	public GameObject obj_Planche_03; 
	
	public float Distance_Entre_Player_Et_Planche;
	public float Planche;	
	public GameObject obj_Planche_Texte_Mordre;
	public bool b_Resultat_Mini = true;	
	public float Distance_Max_Possible_Du_Saut = 9.5f;


	/// <summary>
	/// Stage counter for the jump animation messages: 0 before take-off, 1 to 8 while passing each
	/// height threshold, 10 after landing.
	/// </summary>
	public int phase_Anim_Saut = 0;
	
	public int ran;
	
	public GameObject obj_Sable_01;
	public GameObject obj_Sable_02;
	public GameObject obj_Sable_03;
	public bool b_arret_Sable = true;

	public bool Demarrer_Epreuve = false;

	public GameObject Info_Avant_Epreuve_01;
	public GameObject Info_Avant_Epreuve_02;
	/// <summary>
	/// Attempt counter. DebutCourse increments it when an attempt starts, so while the first
	/// attempt runs it already reads 2, which is why the result code tests 2, 3 and 4.
	/// </summary>
	public int Essai = 1;
	
	
	public GameObject Info_Pendant_Epreuve_01;
	public GameObject Info_Apres_Epreuve_01;
	public GameObject Info_Apres_Epreuve_02;
	
	public GameObject obj_Distance_Planche;
	public GameObject obj_Precision_Saut;
	public GameObject obj_Longueur_Saut_essai_01;
	public GameObject obj_Longueur_Saut_essai_02;
	public GameObject obj_Longueur_Saut_essai_03;


	public bool b_mordue;
	
	public float Longueur_Descente;
	public float Longueur_Monte;

	public GameObject Mire;
	public GameObject Fleche_Rouge;
	
	public GameObject Fleche_Rouge_01;
	public GameObject Fleche_Rouge_02;
	public GameObject Fleche_Rouge_03;
	
	public GameObject obj_Num_Essai_01;
	public GameObject obj_Num_Essai_02;
	
	
	public int ran_Min_Saut ;
	
	public float longueur_Saut_01;
	
	/// <summary>
	/// Results in groups of three per attempt: slots 0, 3 and 6 hold the rounded Planche, 1, 4 and
	/// 7 the rounded precision, 2, 5 and 8 the jump length, which is 0 when b_mordue is set.
	/// </summary>
	public float[] arr_resultat = new float[]{0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f};

	public GameObject obj_Texte_Parfait;
	
	public GameObject obj_Intro_Qualif;
	public GameObject obj_Intro_Best_Score;
	
	
	public bool b_Mode_Pause;
	public bool WaitStartTime;
	public float TimeBeforeStart;
	/// <summary>
	/// Countdown length in seconds between DebutCourse and the start of swimming.
	/// </summary>
	public float CombienDeTempsAvantLeDepart = 0.5f;
	
	
	public GameObject obj_Pause;
	
	/// <summary>
	/// Gates the start clicks in Update; cleared after the tutorial start and set again whenever a
	/// jump result is shown.
	/// </summary>
	public bool ResterSurEssai = true;
	
	public float curDistance;
	
	public GameObject obj_Ambiance_Spectateur;
	
	/// <summary>
	/// Seconds the mouse button has been held on a touched long ring; converted to precision on
	/// release and reset to 0.
	/// </summary>
	public float tcheck;
	
	
	public GameObject obj_Foule_Reaction;
	
	public bool oneTimeAudio=true;
	
	public GameObject obj_audio_Starter;
	
	public float Chrono;
	public float Conversion_Chrono;
	
	/// <summary>
	/// Scale for the shown time: Conversion_Chrono = Chrono * this / 10.9, so with 10 a raw 10.9 s
	/// shows as 10.00.
	/// </summary>
	public float MeilleursTempsPossibleSiCentpourCent = 10f;
	
	public GameObject rail_01;
	public GameObject rail_02;
	
	public bool DesynchroConcurrentsDuPlayer;
	
	public bool b_Timer_Fin_Course;
	public float Timer_Fin_Course;
	
	
	public bool Tutorial;
	public bool GoTuto;
	
	
	public GameObject obj_Tuto;
	public int Compteur_Bon_Clic;
	
	public int Phase_Tuto = 0;
	
	public bool virage;
	
	/// <summary>
	/// Fraction of the countdown at which the starter sound plays; with 0.8 and a 0.5 s countdown
	/// it plays at 0.4 s, and with 0 it plays on the first frame.
	/// </summary>
	public float TimeStarters;
	
	public bool Starter_Une_Fois = true;

	public GameObject obj_Loading;
	
	public float D_finale_P_C1;
	public float D_finale_P_C2;
	
	/// <summary>
	/// x that Coureur swims toward: 2 on the outward leg, switched to -3 at the turn, and the value
	/// -3 also marks the return leg for the ring scroll.
	/// </summary>
	public float target_Piscine = 2;
	
	
	public bool timer_Tuto;
	public bool StartTimerTuto;
	public float TimerTuto;
	
	public float difference;
		
	/// <summary>
	/// Extra amount AddSpeed adds to Move_Speed_Concurrent on every accepted click after the turn.
	/// </summary>
	public float Offset_Boost;
	
	public bool finale;
	
	public bool CommandeActive;
	
	/// <summary>
	/// Guards FinDeCourse_Natation's one-time part, because Update keeps calling that method every
	/// frame while Coureur sits at -3.
	/// </summary>
	public bool unFoisSeulement = true;
	
	
	public GameObject obj_Chiffre_Dixaine_Seconde;
	public GameObject obj_Chiffre_Metre;
	public GameObject obj_Chiffre_Dixieme;
	public GameObject obj_Chiffre_Centieme;
	
	
	public GameObject obj_Music;
	
	public bool b_Virage_Termine;
	
	
	
	/// <summary>
	/// Coroutine; the 0.02 s wait runs before the scene objects are looked up by name.
	/// </summary>
	public IEnumerator Start ()
	{	
		yield return new WaitForSeconds (0.02f);
		
		obj_Loading = GameObject.Find ("Loading");
		ChargementPersonnage ();
		
		// This local hides the obj_Music field, so the field itself is first assigned in
		// Fin_De_La_Course.
		GameObject obj_Music = GameObject.Find ("Music_Zen");
		obj_Music.SendMessage ("FadeOut", 0.4f);
		
		
		// Outside the final, the intro shows the stored qualifying time; in the final it shows a
		// fixed text instead.
		if (PlayerPrefs.GetString ("Epreuve_En_Cours") != "Finale_Natation")
			obj_Intro_Qualif.SendMessage ("New_Text", PlayerPrefs.GetFloat ("Temps_De_Qualif_En_Cours") + " s");
		else
			obj_Intro_Qualif.SendMessage ("New_Text", "Terminer 1er");
		// GetFloat returns 0 for a missing key, so 0 stands for "no best score saved".
		if (PlayerPrefs.GetFloat ("Best_Score_Natation") != 0)
			obj_Intro_Best_Score.SendMessage ("New_Text", PlayerPrefs.GetFloat ("Best_Score_Natation") + " s");
		else
			obj_Intro_Best_Score.SendMessage ("New_Text", "n.c");
			
		
	}
	
	public void DebutCourse ()
	{
		// Only the first attempt picks a lane set. Random.Range with int bounds excludes the
		// maximum, so i is 0, 1 or 2 and one of the three branches always runs, replacing
		// Cercle_01, its phase-2 ring, Fleche_Rouge and obj_Planche with set 02, 03 or 04.
		if (Essai == 1) {
			int i = Random.Range (0, 3);
			if (i == 0) {
				Cercle_01 = Cercle_02;
				Cercle_01_Phase2 = Cercle_02_Phase2;
				Fleche_Rouge = Fleche_Rouge_01;
				obj_Planche = obj_Planche_01;
			}
			if (i == 1) {
				Cercle_01 = Cercle_03;
				Cercle_01_Phase2 = Cercle_03_Phase2;
				Fleche_Rouge = Fleche_Rouge_02;
				obj_Planche = obj_Planche_02;
			}
			if (i == 2) {
				Cercle_01 = Cercle_04;
				Cercle_01_Phase2 = Cercle_04_Phase2;
				Fleche_Rouge = Fleche_Rouge_03;
				obj_Planche = obj_Planche_03;
			}
		}
			// Resets the countdown so Update's WaitStartTime branch runs it again and can play the
			// starter once more; Essai is raised here, before the attempt runs.
			TimeBeforeStart = 0;
			Starter_Une_Fois = true;
			Demarrer_Epreuve = true;
			WaitStartTime = true;
			Essai += 1;

		
	}
	
	
	
	
	
	
	/// <summary>
	/// Update skips the race logic while this flag is true, but the tutorial timer and the
	/// tutorial-end check still run.
	/// </summary>
	public void PauseMode ()
	{
		if (b_Mode_Pause)
			b_Mode_Pause = false;
		else
			b_Mode_Pause = true;
	}
	
	/// <summary>
	/// Moves Coureur and both rivals forward along x by fixed steps (1.2, 1.5 and 1.0) and pins
	/// each one's local z to a fixed value.
	/// </summary>
	public void Move_Player ()
	{	
		Vector3 posCoureur = Coureur.transform.position;
		posCoureur.x = Coureur.transform.position.x + 1.2F;
		Coureur.transform.position = posCoureur;
		Vector3 localPosCoureur = Coureur.transform.localPosition;
		localPosCoureur.z = -1;
		Coureur.transform.localPosition = localPosCoureur;
		Vector3 posConcurrent01 = Runner_Concurrent_01.transform.position;
		posConcurrent01.x = Runner_Concurrent_01.transform.position.x + 1.5F;
		Runner_Concurrent_01.transform.position = posConcurrent01;
		Vector3 localPosConcurrent01 = Runner_Concurrent_01.transform.localPosition;
		localPosConcurrent01.z = 0.7063408F;
		Runner_Concurrent_01.transform.localPosition = localPosConcurrent01;
		Vector3 posConcurrent02 = Runner_Concurrent_02.transform.position;
		posConcurrent02.x = Runner_Concurrent_02.transform.position.x + 1.0F;
		Runner_Concurrent_02.transform.position = posConcurrent02;
		Vector3 localPosConcurrent02 = Runner_Concurrent_02.transform.localPosition;
		localPosConcurrent02.z = -1.570572F;
		Runner_Concurrent_02.transform.localPosition = localPosConcurrent02;
	}
	
	public void Update ()
	{
		
		
		// Tutorial delay: 1.5 s after the tutorial appears, timer_Tuto allows the second click to
		// start the race.
		if (StartTimerTuto) {
			TimerTuto += Time.deltaTime;
			if (TimerTuto >= 1.5F) {
				StartTimerTuto = false;
				timer_Tuto = true;
			}
			
			
		}
		
		
		if (!b_Mode_Pause) {
			// Set by FinDeCourse_Natation; Fin_De_La_Course runs once, just over 1 s after the
			// finish.
			if (b_Timer_Fin_Course) {
				Timer_Fin_Course += Time.deltaTime;
				if (Timer_Fin_Course > 1) {
					Fin_De_La_Course ();
					b_Timer_Fin_Course = false;
				}
			}
			if (WaitStartTime) {
				// MoveTowards stops exactly at CombienDeTempsAvantLeDepart, so the >= tests below
				// become true and stay true.
				TimeBeforeStart = Mathf.MoveTowards (TimeBeforeStart, CombienDeTempsAvantLeDepart, Time.deltaTime);
				// Input turns on 1 s before the end of the countdown; with the default 0.5 s the
				// threshold is -0.5, so input is active from the first frame.
				if (TimeBeforeStart >= CombienDeTempsAvantLeDepart - 1)
					CommandeActive = true;
				
				// Starter_Une_Fois keeps the starter from replaying on later frames of the same
				// countdown.
				if (TimeBeforeStart >= CombienDeTempsAvantLeDepart * TimeStarters) {
				if (Starter_Une_Fois) {
					Starter_Une_Fois = false;
					obj_audio_Starter.SendMessage ("PlayASound");
				}
				}
				
				// Countdown finished: start the swim animations, stop counting and let the Move
				// branch run.
				if (TimeBeforeStart >= CombienDeTempsAvantLeDepart) {
					
					Coureur.SendMessage ("Anim_Go_Swim");
					if (Runner_Concurrent_01)
						Runner_Concurrent_01.SendMessage ("Anim_Go_Swim");
					if (Runner_Concurrent_02)
					Runner_Concurrent_02.SendMessage ("Anim_Go_Swim");
					WaitStartTime = false;
					
					Move = true;
				}
				
				
			}			
			
			
			// Before the event starts or after an attempt ends, ring input is off and clicks only
			// act while the Loading object sits at local y 11.
			if (!Demarrer_Epreuve) {
				CommandeActive = false;
				if (obj_Loading) {
					// First start click: if the tutorial key already exists in PlayerPrefs the
					// race starts at once; otherwise the tutorial panel appears and the key is
					// written, so later runs skip the tutorial.
					if (Input.GetMouseButtonDown (0) && Essai == 1 && ResterSurEssai)
						if (obj_Loading.transform.localPosition.y == 11 && GoTuto == false) {
							Info_Avant_Epreuve_01.SendMessage ("Back");
							Info_Avant_Epreuve_02.SendMessage ("Back");
							Info_Pendant_Epreuve_01.SendMessage ("Start_Moving");
							if (PlayerPrefs.HasKey ("Tuto_Long_02"))
								DebutCourse ();
							else {
								GoTuto = true;
								obj_Tuto.SendMessage ("Start_Moving");
								StartTimerTuto = true;
								PlayerPrefs.SetString ("Tuto_Long_02", "True");
							}
						
						}
					
						
					// Second click after the tutorial: works only once timer_Tuto has been set 1.5
					// s after the tutorial appeared; it hides the panel and starts the race.
					if (Input.GetMouseButtonDown (0) && Essai == 1 && ResterSurEssai)
					
						if (obj_Loading.transform.localPosition.y == 11 && GoTuto == true && timer_Tuto) {
						
							obj_Tuto.SendMessage ("Back");
														
							DebutCourse ();
							ResterSurEssai = false;
						
						}
					
						// Once Essai has reached 4, a click spawns the jump result screen from
						// Resources.
						if (Input.GetMouseButtonDown (0) && Essai == 4 && ResterSurEssai)
					
							if (obj_Loading.transform.localPosition.y == 11) {
								GameObject go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Resultat_Epreuve_Saut", typeof(GameObject)));
								
					}
				}
			} else {		
				// RemoveSpeed plays the wrong-answer sound only while this flag is false, so at
				// most one such sound plays per 0.4 s window.
				if (b_Lose_Timer) {
					Lose_Timer += Time.deltaTime;
					if (Lose_Timer > 0.4F) {
						Lose_Timer = 0;
						b_Lose_Timer = false;
					}
				}
				
				
				// Move_Speed falls toward 0 at 10 units per second per second after Fin_Epreuve is
				// set.
				if (Fin_Epreuve) {
					Move_Speed = Mathf.MoveTowards (Move_Speed, 0, 10 * Time.deltaTime);
					if (Fin_Epreuve_One) {
						// The one-time block sets the jump animation speed from Precision_Globale.
						// Below 20 it uses fixed values 6 and 8; otherwise, for 80, New_FPS gets 1
						// + 8 * 0.2 = 2.6 and phase_Saut_01 gets 24 * 0.8 = 19.2.
						if (Precision_Globale < 20) {
							Coureur.SendMessage ("New_FPS", 6);
							
							if (phase_Anim_Saut == 0)
								if (Coureur.transform.localPosition.y == -0.5915797F) {
									Coureur.SendMessage ("phase_Saut_01", 8f);
									phase_Anim_Saut = 1;
								}
						} else {
							Coureur.SendMessage ("New_FPS", (1 + 8 * (1 - Precision_Globale / 100)));
							if (phase_Anim_Saut == 0)
								if (Coureur.transform.localPosition.y == -0.5915797F) {
									Coureur.SendMessage ("phase_Saut_01", (24 * (Precision_Globale * 0.01F)));
									phase_Anim_Saut = 1;
								}
						}
					
						b_arret_Sable = true;
						Fin_Epreuve_One = false;
						// Below 50 % precision the jump length is one of three fixed values chosen
						// at random, instead of the formula used in the branches below.
						if (Precision_Globale < 50) {
						
							ran_Min_Saut = Random.Range (0, 3);
						
							if (ran_Min_Saut == 0)
								longueur_Saut_01 = 2.746F;
							if (ran_Min_Saut == 1)
								longueur_Saut_01 = 2.639F;
							if (ran_Min_Saut == 2)
								longueur_Saut_01 = 2.143F;
						
						}
					
					
					
						Mire.SendMessage ("FadeOut");
						G_anneaux.SendMessage ("FadeOut");
						if (Fleche_Rouge)
							Fleche_Rouge.SendMessage ("FadeOut");

						if (obj_Foule_Reaction)
							obj_Foule_Reaction.SendMessage ("Happy");

						if (rail_01) {
							rail_01.SendMessage ("FadeOut");
							rail_02.SendMessage ("FadeOut");
						}
					}
					
					
					
					// Rising stage: Coureur climbs toward local y 0.7, passing animation
					// thresholds at -0.3, 0 and 0.35 in order, since each check needs the stage
					// number the previous one set.
					if (Saut_monte == "Monte") {
						
						
						if (phase_Anim_Saut == 1)
							if (Coureur.transform.localPosition.y >= -0.3F) {
								Coureur.SendMessage ("phase_Saut_03");
								phase_Anim_Saut = 2;
							}
						if (phase_Anim_Saut == 2)
							if (Coureur.transform.localPosition.y >= 0) {
								Coureur.SendMessage ("phase_Saut_04");
								phase_Anim_Saut = 3;
							}
						if (phase_Anim_Saut == 3)
							if (Coureur.transform.localPosition.y >= 0.35F) {
								Coureur.SendMessage ("phase_Saut_05");
								phase_Anim_Saut = 4;
							}
						
						Vector3 localPosMonte = Coureur.transform.localPosition;
						// Rise speed is 0.75 + 1.5 * (1 - precision / 100) per second: 0.75 at 100
						// %, 2.25 at 0 %.
						localPosMonte.y = Mathf.MoveTowards (Coureur.transform.localPosition.y, 0.7F, (0.75F + 1.5F * (1 - Precision_Globale / 100)) * Time.deltaTime);
						Coureur.transform.localPosition = localPosMonte;
					
						if (Precision_Globale < 50) {
							// Height from base to top is 1.2915797, so the fraction climbed times
							// half the jump length gives the distance shown, reaching exactly half
							// at the top.
							Longueur_Monte = (0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F * 0.5F * longueur_Saut_01;
						} else {
							// Full jump length is Distance_Max_Possible_Du_Saut * precision / 100
							// - Planche; with 9.5, 80 % and 0.3 that is 7.6 - 0.3 = 7.3, so the
							// top of the arc shows 3.65.
							Longueur_Monte = (0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F * 0.5F * (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100) - Planche);
							
						}
						Gestion_Obj_DistanceSuat (Longueur_Monte);
						Gestion_Obj_DistanceSuat2 (Longueur_Monte);
						Gestion_Obj_DistanceSuat3 (Longueur_Monte);
						
						
						// MoveTowards returns the target exactly once it is reached, so this
						// equality does fire at the top.
						if (Coureur.transform.localPosition.y == 0.7F) {
							Coureur.SendMessage ("phase_Saut_06");
							phase_Anim_Saut = 5;
							Saut_monte = "Descente";
						}
						
					} else if (Saut_monte == "Descente") {
						Vector3 localPosDescente = Coureur.transform.localPosition;
						// Fall speed is 1.5 + 2 * (1 - precision / 100) per second, faster than
						// the rise at every precision.
						localPosDescente.y = Mathf.MoveTowards (Coureur.transform.localPosition.y, -0.5915797F, (1.5F + 2 * (1 - Precision_Globale / 100)) * Time.deltaTime);
						Coureur.transform.localPosition = localPosDescente;
						if (Precision_Globale < 50) {
							// Shown length is the full length minus half of it times the remaining
							// height fraction, so it runs from half at the top to the full length
							// at the base.
							Longueur_Descente = longueur_Saut_01 - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F * 0.5F * longueur_Saut_01);
						} else {
							Longueur_Descente = Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100) - Planche - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F * 0.5F * (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100) - Planche));
						}
						Gestion_Obj_DistanceSuat (Longueur_Descente);
						Gestion_Obj_DistanceSuat2 (Longueur_Descente);
						Gestion_Obj_DistanceSuat3 (Longueur_Descente);
						

						if (phase_Anim_Saut == 5)
							if (Coureur.transform.localPosition.y <= 0.35F) {
								Coureur.SendMessage ("phase_Saut_07");
								phase_Anim_Saut = 6;
							}
						if (phase_Anim_Saut == 6)
							if (Coureur.transform.localPosition.y <= 0) {
								Coureur.SendMessage ("phase_Saut_08");
								phase_Anim_Saut = 7;
							}
						if (phase_Anim_Saut == 7)
							if (Coureur.transform.localPosition.y <= -0.3F) {
								Coureur.SendMessage ("phase_Saut_09");
								phase_Anim_Saut = 8;
							}
					
						// Landing: the base y is reached exactly, the length is computed once more
						// at height fraction 0, and Demarrer_Epreuve returns Update to its
						// pre-start branch.
						if (Coureur.transform.localPosition.y == -0.5915797F) {
							
							b_arret_Sable = false;
							Coureur.SendMessage ("phase_Saut_10");
							phase_Anim_Saut = 10;
							Coureur.SendMessage ("Fin_Saut_Long_Jump");
							Saut_monte = "Fin";
							Demarrer_Epreuve = false;
							Info_Avant_Epreuve_01.SendMessage ("Start_Moving");
							
							// Same formula as in the descent; at the base the fraction is 0, so
							// this equals the full jump length.
							if (Precision_Globale < 50) {
								Longueur_Descente = longueur_Saut_01 - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F * 0.5F * longueur_Saut_01);
							} else {
								Longueur_Descente = Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100) - Planche - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F * 0.5F * (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100) - Planche));
							}
							Gestion_Obj_DistanceSuat (Longueur_Descente);
							Gestion_Obj_DistanceSuat2 (Longueur_Descente);
							Gestion_Obj_DistanceSuat3 (Longueur_Descente);
							
							
							
							// Re-arms the start clicks, then shows and stores this attempt's
							// result.
							ResterSurEssai = true;
							
							Afficher_Longueur_Saut ();
							
							EnregistrementDesSauts ();
							
						}
						
						
					}
				
				}

				if (Move) {
					
					
					// virage freezes Coureur's x between reaching the first target and the
					// virageTermine message.
					if (!virage) {
						Vector3 posNageur = Coureur.transform.position;
						posNageur.x = Mathf.MoveTowards (Coureur.transform.position.x, target_Piscine, Move_Speed * Time.deltaTime);
						Coureur.transform.position = posNageur;
					}
					// First arrival at x 2: the target becomes -3 and all three swimmers are sent
					// InverseDirection. The exact equality works because MoveTowards lands on the
					// target.
					if (target_Piscine == Coureur.transform.position.x && !virage && target_Piscine != -3) {
						target_Piscine = -3;
						virage = true;
						Coureur.SendMessage ("InverseDirection");
						Runner_Concurrent_01.SendMessage ("InverseDirection");
						Runner_Concurrent_02.SendMessage ("InverseDirection");
					}
					
					
					// Arrival at -3 after the turn. This stays true on every following frame, so
					// FinDeCourse_Natation guards its one-time work.
					if (target_Piscine == Coureur.transform.position.x && !virage && target_Piscine == -3)
						
					
						FinDeCourse_Natation ();
					

					
					// Rivals move only while DesynchroConcurrentsDuPlayer is false, that is until
					// FinDeCourse_Natation sets it.
					if (Runner_Concurrent_01 && Runner_Concurrent_02 && DesynchroConcurrentsDuPlayer == false && b_Virage_Termine == false) {
						Vector3 posAller01 = Runner_Concurrent_01.transform.position;
						posAller01.x = Runner_Concurrent_01.transform.position.x + Move_Speed_Concurrent * Time.deltaTime;
						Runner_Concurrent_01.transform.position = posAller01;
						Vector3 posAller02 = Runner_Concurrent_02.transform.position;
						posAller02.x = Runner_Concurrent_02.transform.position.x + Move_Speed_Concurrent * Time.deltaTime;
						Runner_Concurrent_02.transform.position = posAller02;
					} else if (Runner_Concurrent_01 && Runner_Concurrent_02 && DesynchroConcurrentsDuPlayer == false && b_Virage_Termine == true) {
						Vector3 posRetour01 = Runner_Concurrent_01.transform.position;
						// MoveTowards with a negative step moves away from the target. With
						// Move_Speed_Concurrent at -0.35 the steps are 0.6 and 0.4 units per
						// second toward -3.5; each AddSpeed raises the value and so slows the
						// rivals, while RemoveSpeed lowers it and speeds them up.
						posRetour01.x = Mathf.MoveTowards (Runner_Concurrent_01.transform.position.x, -3.5f, -(Move_Speed_Concurrent - 0.25F) * Time.deltaTime);
						Runner_Concurrent_01.transform.position = posRetour01;
						Vector3 posRetour02 = Runner_Concurrent_02.transform.position;
						posRetour02.x = Mathf.MoveTowards (Runner_Concurrent_02.transform.position.x, -3.5f, -(Move_Speed_Concurrent - 0.05F) * Time.deltaTime);
						Runner_Concurrent_02.transform.position = posRetour02;

					}

				}
				
				
				// The main ring object scrolls toward -x on the outward leg; once target_Piscine
				// is -3 the phase-2 object scrolls toward +x instead.
				if (b_arret_Sable && Cercle_01) {
					if (target_Piscine != -3) {
						Vector3 posCercle = Cercle_01.transform.position;
						posCercle.x = Cercle_01.transform.position.x - Cercle_Speed * Time.deltaTime;
						Cercle_01.transform.position = posCercle;
					} else {
						Vector3 posCerclePhase2 = Cercle_01_Phase2.transform.position;
						posCerclePhase2.x = Cercle_01_Phase2.transform.position.x + Cercle_Speed * Time.deltaTime;
						Cercle_01_Phase2.transform.position = posCerclePhase2;
					}
					
					// In tutorial mode, the main ring object is sent back to x 8.9 once it passes
					// -40, and every ring is retagged so it can be hit again.
					if (Tutorial)
						if (Cercle_01.transform.position.x < -40) {
							Init_Bille_Tuto ();
							Vector3 posCercleTuto = Cercle_01.transform.position;
							posCercleTuto.x = 8.9F;
							Cercle_01.transform.position = posCercleTuto;
						}
					
					
				}
				
				// Runs every frame of the event, before input is read, so Cercle_En_Cours and the
				// ring tags are current for the checks below.
				FindClosestEnemy ();
				
				
				// Ring input goes through an else-if chain: the first matching case handles the
				// click, and a click with no matching case falls through to the penalty case.
				if (CheckSaut == false && CommandeActive) {
					// Tap on a plain ring within 2 units along x. The mouse alternative skips the
					// tag tests in the inner group, but the outer tests still exclude rings that
					// are already validated or long.
					if (Cercle_En_Cours != null
						&& ((Input.GetKeyDown ("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag != "rond_Avant_Long" && Cercle_En_Cours.tag != "rong_Long_En_Cours" && Cercle_En_Cours.tag != "rond_Long_En_Cours_Touch" && Cercle_En_Cours.tag != "rond_Valide_Long" && Cercle_En_Cours.tag != "rond_Avant_Long") || (Input.GetMouseButtonDown (0)))
						&& Mathf.Abs (Cercle_En_Cours.transform.position.x - position.x) <= 2 && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag != "rond_Long_En_Cours_Touch" && Cercle_En_Cours.tag != "rond_Valide_Long" && Cercle_En_Cours.tag != "rond_Avant_Long" && Cercle_En_Cours.tag != "rong_Long_En_Cours" && Cercle_En_Cours.tag != "rond_Avant_Long") {
								
								G_anneaux.SendMessage ("Scale");
								Cercle_En_Cours.tag = "rond_Valide";
														
								// Offset is signed: positive when the ring is ahead of the
								// reference x.
								Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x;
									
								// Precision falls 50 points per unit of offset: an offset of 0.3
								// either way gives 85, an offset of 2 gives 0.
								if (Distance_Entre_Player_Et_Cercle > 0) {
									Pourcentage_Precision = 100 - Distance_Entre_Player_Et_Cercle * 100 / 2;
								} else {
									Pourcentage_Precision = 100 + Distance_Entre_Player_Et_Cercle * 100 / 2;
								}
									
								// Offsets of 0.2 or less reach 90 and are raised to a full 100.
								if (Pourcentage_Precision >= 90) {
									obj_Texte_Parfait.SendMessage ("Sprite_Parfait");
									Pourcentage_Precision = 100;
								} 
									
								
								AddSpeed(Pourcentage_Precision) ;
								
								if (Tutorial)
									Compteur_Bon_Clic += 1;
									
								// The same precision goes into the running sum behind
								// Precision_Globale and to Coureur's own speed handler.
								Pourcentage_Vitesse_Max_Avant_Saut += Pourcentage_Precision;
								Coureur.SendMessage ("AddSpeed", Pourcentage_Precision);
							
					} else if (Cercle_En_Cours != null
						&& ((Input.GetKeyDown ("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rong_Long_En_Cours") || (Input.GetMouseButtonDown (0)))
						&& Mathf.Abs (Cercle_En_Cours.transform.position.x - position.x) <= 10 && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rong_Long_En_Cours") {
					
											// Press on a long ring within 10 units: it turns red
											// and becomes "touched", so the hold and release cases
											// below can follow.
											if (audio.isPlaying == false)
												audio.PlayOneShot (a_Ok);
											G_anneaux.SendMessage ("Scale");
											Cercle_En_Cours.SendMessage ("Change_Color_Red_Long");
											Cercle_En_Cours.tag = "rond_Long_En_Cours_Touch";
						
											
					} else if (Cercle_En_Cours != null && Input.GetMouseButton (0) && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch") {
											// Holding on a touched long ring adds frame time to
											// tcheck.
											tcheck += Time.deltaTime;
											
					} else if (Cercle_En_Cours != null
						&& ((Input.GetKeyUp ("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch") || (Input.GetMouseButtonUp (0)))
						&& Mathf.Abs (Cercle_En_Cours.transform.position.x - position.x) <= 6 && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch") {
								
													// Release within 6 units. Precision is tcheck * 200,
													// so a 0.3 s hold gives 60 %, and any hold over 0.5
													// s counts as a full 100.
													G_anneaux.SendMessage ("Scale");
													Cercle_En_Cours.tag = "rond_Valide_Long";

													if (tcheck > 0.50F) {
														obj_Texte_Parfait.SendMessage ("Sprite_Parfait");
														Pourcentage_Precision = 100;
													} else {
														Pourcentage_Precision = tcheck * 100 / 0.5F;
													}
													
													AddSpeed(Pourcentage_Precision) ;
								
										
													Pourcentage_Vitesse_Max_Avant_Saut += Pourcentage_Precision;
													Coureur.SendMessage ("AddSpeed", Pourcentage_Precision);
									
													obj_Precision.SendMessage ("New_Text", Mathf.Round (Pourcentage_Precision) + "%");							
												
													// tcheck is reset so the next long ring starts from
													// zero.
													tcheck = 0;
													Cercle_En_Cours.SendMessage ("FadeOut");
					} else if (Cercle_En_Cours != null && (Input.GetKeyDown ("y") || (Input.GetMouseButtonDown (0)))) {
														// Any other tap while a ring is current is a miss:
														// it costs speed and time through RemoveSpeed.
														G_anneaux.SendMessage ("Scale");
														RemoveSpeed ();
														Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x;
														Coureur.SendMessage ("RemoveSpeed");
					}
				}
				// Board click: Planche = 3 * distance / Distance_Planche. Values from 0 up to
				// 0.005 count as perfect and are set to 0; a negative distance keeps its negative
				// value.
				if (Input.GetMouseButtonDown (0) && CheckSaut == true && CommandeActive && Fin_Epreuve == false) {
							
							
							G_anneaux.SendMessage ("Scale");
							if (audio.isPlaying == false && Fin_Epreuve == false)
								audio.PlayOneShot (a_Ok);
							Planche = Distance_Entre_Player_Et_Planche * 100 / Distance_Planche;
							Planche = 3 * Planche * 0.01F;
							if (Planche < 0.005f && Planche >= 0) {
								obj_Texte_Parfait.animation.Play ();
								Planche = 0;
							}
							Fin_Epreuve = true;
				}
			}
		}

		
		
		// Tutorial end after five accepted clicks: pauses, stops input, fades the rings and shows
		// the course result. The pause object is moved to local y 200.
		if (Compteur_Bon_Clic == 5 && CommandeActive && Tutorial) {
			PauseMode ();
			CommandeActive = false;
			Coureur.SendMessage ("Fin_Victoire_Course");
			Fade_Pastille ();
			Info_Avant_Epreuve_01.SendMessage ("Start_Moving");
			GameObject go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Resultat_Epreuve_Course", typeof(GameObject)));
			Info_Pendant_Epreuve_01.SendMessage ("Back");
			Vector3 localPosPause = obj_Pause.transform.localPosition;
			localPosPause.y = 200;
			obj_Pause.transform.localPosition = localPosPause;
			
			if (obj_Ambiance_Spectateur)
				obj_Ambiance_Spectateur.SendMessage ("FadeOut2", 0.20F);
			
		
		}
		
	}
	
	
	/// <summary>
	/// Re-arms the one-time length capture and stops the ring scroll.
	/// </summary>
	public void Init_Saut ()
	{	
		b_Resultat_Mini = true;
		b_arret_Sable = false;
	}
	
	
	/// <summary>
	/// Called on landing. Essai already counts the finished attempt, so 2, 3 and 4 stand for
	/// attempts one to three. Texts and arr_resultat slots are filled from Planche,
	/// Precision_Globale and longueur_Saut.
	/// </summary>
	public void Afficher_Longueur_Saut ()
	{
		
		
		// Both branches copy Longueur_Descente while b_Resultat_Mini holds; only the below-50 %
		// branch clears the flag, so after that the first captured length is kept.
		if (Precision_Globale < 50 && b_Resultat_Mini) {
			longueur_Saut = Longueur_Descente;
	
			b_Resultat_Mini = false;
		} else if (b_Resultat_Mini)
			longueur_Saut = Longueur_Descente;
		
		Info_Apres_Epreuve_01.SendMessage ("Start_Moving");
		Info_Apres_Epreuve_02.SendMessage ("Start_Moving");
		
		// Rounded to hundredths: 0.347 becomes 0.35.
		float arrondi = Mathf.Round (Planche * 100) / 100;
		obj_Distance_Planche.SendMessage ("New_Text", arrondi + "m");
		if (Essai == 2) {
			arr_resultat [0] = arrondi;	
		}
		if (Essai == 3) {
			arr_resultat [3] = arrondi;	
		}
		if (Essai == 4) {
			arr_resultat [6] = arrondi;	
		}
		
		obj_Precision_Saut.SendMessage ("New_Text", Mathf.Round (Precision_Globale) + "%");
		if (Essai == 2) {
			arr_resultat [1] = Mathf.Round (Precision_Globale);	
		}
		if (Essai == 3) {
			arr_resultat [4] = Mathf.Round (Precision_Globale);	
		}
		if (Essai == 4) {
			arr_resultat [7] = Mathf.Round (Precision_Globale);	
		}
		arrondi = Mathf.Round (longueur_Saut * 100) / 100;
		
		
		// b_mordue replaces the length with the text "Mordu" and stores 0 for that attempt.
		if (b_mordue == false) {
			
			
			if (Essai == 2) {
				obj_Longueur_Saut_essai_01.SendMessage ("New_Text", arrondi + "m");	
				arr_resultat [2] = Mathf.Round (longueur_Saut * 100) / 100;
				
			}
			if (Essai == 3) {
				obj_Longueur_Saut_essai_02.SendMessage ("New_Text", arrondi + "m");	
				arr_resultat [5] = Mathf.Round (longueur_Saut * 100) / 100;
				
			}
			if (Essai == 4) {
				obj_Longueur_Saut_essai_03.SendMessage ("New_Text", arrondi + "m");	
				arr_resultat [8] = Mathf.Round (longueur_Saut * 100) / 100;
			}
			
			
			
			
			ResterSurEssai = true;
			
		} else {
				
			if (Essai == 2) {
				obj_Longueur_Saut_essai_01.SendMessage ("New_Text", "Mordu");
				arr_resultat [2] = 0;
			}
			if (Essai == 3) {
				obj_Longueur_Saut_essai_02.SendMessage ("New_Text", "Mordu");	
				arr_resultat [5] = 0;
			}
			if (Essai == 4) {
				obj_Longueur_Saut_essai_03.SendMessage ("New_Text", "Mordu");	
				arr_resultat [8] = 0;
			}
			
			
			ResterSurEssai = true;

		}
		
		
		
		// After the third attempt, the best of the three lengths is picked; when the third equals
		// the best it wins.
		if (Essai == 4) {
			float higher;
			if (arr_resultat [2] > arr_resultat [5])
				higher = arr_resultat [2];
			else
				higher = arr_resultat [5];
			
			if (arr_resultat [8] >= higher)
				higher = arr_resultat [8];
			
			arr_resultat [9] = higher;
			
		}
		
	}
	
	
	/// <summary>
	/// Coroutine: moves Coureur 0.5 units, waits 0.2 s, moves it another 0.5, and then switches its
	/// animation.
	/// </summary>
	public IEnumerator Coureur_Sort_Starting_Block ()
	{
		Coureur.SendMessage ("Anim_Go");
		Vector3 posDepart = Coureur.transform.position;
		posDepart.x = Coureur.transform.position.x + 0.5F;
		Coureur.transform.position = posDepart;
		yield return new WaitForSeconds (0.2F);
		Vector3 posSortie = Coureur.transform.position;
		posSortie.x = Coureur.transform.position.x + 0.5F;
		Coureur.transform.position = posSortie;
		Coureur.SendMessage ("Anim_Run");
	}
	
	
	
	
	/// <summary>
	/// Plays the success sound unless audio is already playing. After the turn it raises
	/// Move_Speed_Concurrent by 0.02 when Coureur's x is greater than rival 1's and by 0.05
	/// otherwise, plus Offset_Boost; this slows the rivals' return. Without rival 1, difference
	/// keeps its last value.
	/// </summary>
	public void AddSpeed (float clic_precision)
	{
		if (audio.isPlaying == false)
			audio.PlayOneShot (a_Ok);
		
		if (b_Virage_Termine) {
			if (Runner_Concurrent_01)
				difference = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
			if (difference > 0) {
				Move_Speed_Concurrent += 0.02F + Offset_Boost;
			} else {
				Move_Speed_Concurrent += 0.05F + Offset_Boost;
			}
		}
	}
	
	
	
	/// <summary>
	/// Miss penalty: the sound is limited by b_Lose_Timer, the rivals speed up after the turn, and
	/// the raw chrono gains 0.4 s, which shows as about 0.37 s with a scale of 10.
	/// </summary>
	public void RemoveSpeed ()
	{
		if (b_Lose_Timer == false) {
			b_Lose_Timer = true;
			if (audio.isPlaying == false)
				audio.PlayOneShot (a_Wrong);
		}
		
		if (b_Virage_Termine) {
			if (!finale) {
				if (Runner_Concurrent_01)
					difference = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
				
				// The bigger the negative difference, the bigger the cut: -1.5 subtracts 0.3, -0.7
				// subtracts 0.2, and a difference of 0 or more changes nothing.
				if (difference < -2) {
					Move_Speed_Concurrent -= 0.5F; 
				} else if (difference < -1) {
					Move_Speed_Concurrent -= 0.3F; 
				} else if (difference < -.5f) {
					Move_Speed_Concurrent -= 0.2F; 
				} else if (difference < 0) {
					Move_Speed_Concurrent -= 0.1F; 
				}
			} else {
				// In the final the cut depends on rival 1's local x: 0.3 at -2 or above, 0.5
				// below.
				if (Runner_Concurrent_01 && Runner_Concurrent_01.transform.localPosition.x >= -2)
					Move_Speed_Concurrent -= 0.3F; 
				else
					Move_Speed_Concurrent -= 0.5F; 
			}
		}
		
		Chrono += 0.4f;
		

	}
	
	
	
	
	
	
	/// <summary>
	/// Stops the ring scroll and returns Update to its pre-start branch.
	/// </summary>
	public void StopSable ()
	{
		b_arret_Sable = false;
		Demarrer_Epreuve = false;
	}
	
	
	/// <summary>
	/// Sets Precision_Globale to the average click precision and Planche with the same formula and
	/// perfect snap as the board click.
	/// </summary>
	public void Resultat ()
	{
		
		Precision_Globale = Pourcentage_Vitesse_Max_Avant_Saut / nombre_De_Pastille_Dans_Le_Niveau;
		Planche = Distance_Entre_Player_Et_Planche * 100 / Distance_Planche;
		Planche = 3 * Planche * 0.01F;
		if (Planche < 0.005f && Planche >= 0) {
			obj_Texte_Parfait.animation.Play ();
			Planche = 0;
			
			
		}
		Info_Avant_Epreuve_01.SendMessage ("Start_Moving");
		Longueur_Descente = 0;

	
	}
	
	/// <summary>
	/// Called each frame during the event. It measures the board distance, ticks the chrono, and
	/// retags rings by squared distance from this component's position; the order of the scans
	/// matters, because later scans see tags set by earlier ones.
	/// </summary>
	public void FindClosestEnemy ()
	{	
		if (obj_Planche) 
			Distance_Entre_Player_Et_Planche = obj_Planche.transform.position.x - position.x;
		
		// The chrono runs from the end of the countdown until FinDeCourse_Natation sets the desync
		// flag.
		if (!WaitStartTime && !DesynchroConcurrentsDuPlayer) {
		
		Chrono += Time.deltaTime;
		
		// Chrono 12.5 with scale 10 gives 11.4678, floored to 11.46 so the display never rounds
		// up.
		Conversion_Chrono = Chrono * MeilleursTempsPossibleSiCentpourCent / 10.9f;
		
		Conversion_Chrono = Mathf.Floor (Conversion_Chrono * 100) / 100;
		
		
		// Pushes the tens, units, tenths and hundredths digits to their display objects.
		Gestion_Obj_DistanceSuat0 (Conversion_Chrono);
		Gestion_Obj_DistanceSuat (Conversion_Chrono);
		Gestion_Obj_DistanceSuat2 (Conversion_Chrono);
		Gestion_Obj_DistanceSuat3 (Conversion_Chrono);
		}
		
		
		GameObject[] gos = null;
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Avant");
		foreach (GameObject go in gos) {
			position = transform.position;
			Vector3 diff = go.transform.position - position;
			curDistance = diff.sqrMagnitude;
			
			// Every plain ring within range turns red and becomes current; with several in range,
			// the last one found wins.
			if (curDistance <= distance) {
				Cercle_En_Cours = go;
				go.SendMessage ("Change_Color_Red");
				if (go.name == "Final_Course")
					b_Offset_Final_Course = true;
				
			}
			
		}
		
		
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Avant");
		foreach (GameObject go in gos) {
			position = transform.position;
			Vector3 diff = go.transform.position - position;
			curDistance = diff.sqrMagnitude;
			
			// A ring with this exact name within sqrt(2) units sets the rivals' speed to 0.5.
			if (curDistance < 2 * distance) {
		
				if (go.name == "Quad_11_Acceleration_Concurrent") {
					Move_Speed_Concurrent = 0.5F;
				}
			}
		}
		
		
		
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Rouge");
		foreach (GameObject go in gos) {
			position = transform.position;
			Vector3 diff = go.transform.position - position;
			curDistance = diff.sqrMagnitude;
			
			// A ring still tagged red that is more than 2 units away (squared 4) counts as missed:
			// RemoveSpeed runs and the retag keeps it from being charged twice.
			if (curDistance > 4 * distance && go.name != "Fin_De_Course") {
				RemoveSpeed ();
				go.tag = "rond_Valide";
			}
		}
		
	
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Avant_Long");
		foreach (GameObject go in gos) {
			position = transform.position;
			Vector3 diff = go.transform.position - position;
			curDistance = diff.sqrMagnitude;
			// A long ring within sqrt(10) units becomes current and gets the tag spelled
			// "rong_Long_En_Cours", which Update's checks test with the same spelling.
			if (curDistance <= distance * 10) {
				Cercle_En_Cours = go;
				go.tag = "rong_Long_En_Cours";
			
			}
			
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rong_Long_En_Cours");
		foreach (GameObject go in gos) {		
			position = transform.position;
			Vector3 diff = go.transform.position - position;
			curDistance = diff.sqrMagnitude;
			
			// The current long ring, not yet pressed when it comes within about 1.22 units
			// (squared 1.5), is charged as a miss and faded.
			if (Cercle_En_Cours != null)
				if (Cercle_En_Cours.name == go.name)
					if (curDistance < 1.5F && go.name != "Fin_De_Course") {
						go.SendMessage ("Change_Color_Red_Long");
					
						RemoveSpeed ();
						go.tag = "rond_Valide_Long";
						go.SendMessage ("FadeOut");
						
					}
			
		}
		
		
		
		// A touched long ring that drifts more than sqrt(10) units away without a valid release is
		// charged as a miss.
		gos = GameObject.FindGameObjectsWithTag ("rond_Long_En_Cours_Touch");
		foreach (GameObject go in gos) {		
			position = transform.position;
			Vector3 diff = go.transform.position - position;
			curDistance = diff.sqrMagnitude;
			if (Cercle_En_Cours != null)
				if (Cercle_En_Cours.name == go.name)
					if (curDistance > 10 && go.name != "Fin_De_Course") {
						go.SendMessage ("Change_Color_Red_Long");
					
						RemoveSpeed ();
						go.SendMessage ("FadeOut");
						go.tag = "rond_Valide_Long";
					}
			
		}
		
	}
	
	
	
	/// <summary>
	/// Resets all per-attempt state before a new attempt: the attempt texts, the fades, the
	/// distance digits, the jump and precision values, Coureur's position and pose, and the ring
	/// colours. Fleche_Rouge must already be set, which DebutCourse does on the first attempt.
	/// </summary>
	public void Init_Essai ()
	{
		if (Essai == 2) {
			obj_Num_Essai_01.SendMessage ("Nouvel_Essai_Texte", 2);
			obj_Num_Essai_02.SendMessage ("Nouvel_Essai_Texte", 0);
		}
		if (Essai == 3) {
			obj_Num_Essai_01.SendMessage ("Nouvel_Essai_Texte", 3);
			obj_Num_Essai_02.SendMessage ("Nouvel_Essai_Texte", 0);
		}
		
		CommandeActive = false;
		Fleche_Rouge.SendMessage ("InitTransparence");
		
		Mire.SendMessage ("InitTransparence");
		G_anneaux.SendMessage ("InitTransparence");
		
		obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 0);

		obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 0);

		obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 0);

		
		
		Info_Apres_Epreuve_01.SendMessage ("Back");
		Info_Apres_Epreuve_02.SendMessage ("Back");
		
		b_mordue = false;
		oneTimeAudio = true;
		
		for (int i = 0; i < arr.Length; i++)
			arr [i] = 0;
		// The ring object goes back to local x 10.3 and the speeds to their attempt defaults, 0.4
		// and 8.
		Vector3 localPosCercle = Cercle_01.transform.localPosition;
		localPosCercle.x = 10.3f;
		Cercle_01.transform.localPosition = localPosCercle;
		Move = false;
		Fin_Epreuve = false;
		Fin_Epreuve_One = true;
		Move_Speed = 0.4F;
		Cercle_Speed = 8;
		Pourcentage_Precision = 0;
		StartTimer = false;
		Timer = 0;
		b_Lose_Timer = false;
		Lose_Timer = 0;
		Precision_Globale = 0;
		precision_Addition = 0;
		array_en_cours = 0;
		b_Offset_Final_Course = false;
		Pourcentage_Vitesse_Max_Avant_Saut = 0;
		longueur_Saut = 0;
		CheckSaut = false;
		
		Distance_Entre_Player_Et_Planche = 0;
		Planche = 0;
		b_Resultat_Mini = true;
		
		Vector3 localPosCoureur = Coureur.transform.localPosition;
		localPosCoureur.x = -3;
		Coureur.transform.localPosition = localPosCoureur;
		Coureur.SendMessage ("Idle_Saut");
		Saut_monte = "Monte";
		phase_Anim_Saut = 0;
		b_arret_Sable = true;
		Demarrer_Epreuve = false;
		
		
		
		
		
		
		// Red and validated rings are recoloured white; their tags stay as they are.
		GameObject[] gos2 = null;
		gos2 = GameObject.FindGameObjectsWithTag ("rond_Rouge");
		foreach (GameObject go in gos2) 
			go.SendMessage ("Change_Color_White");
		
		
		gos2 = GameObject.FindGameObjectsWithTag ("rond_Valide");
		foreach (GameObject go in gos2) 
			go.SendMessage ("Change_Color_White");
			
			
		gos2 = GameObject.FindGameObjectsWithTag ("rond_Valide_Long");
		foreach (GameObject go in gos2) 
			go.SendMessage ("Change_Color_White_Long");
	}
	
	
	/// <summary>
	/// Unlike Init_Essai, this recolours red and validated rings and retags them as "rond_Avant",
	/// so the tutorial loop can score them again.
	/// </summary>
	public void Init_Bille_Tuto ()
	{
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag ("rond_Rouge");
		foreach (GameObject go in gos) {
			go.SendMessage ("Change_Color_White");
			go.tag = "rond_Avant";
			
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Valide");
		foreach (GameObject go in gos) {
			go.SendMessage ("Change_Color_White");
			go.tag = "rond_Avant";
		}
			
	}
	
	
	/// <summary>
	/// Mire, G_anneaux and the rails are faded from inside each loop, so they get one message per
	/// ring and none when no ring carries these tags.
	/// </summary>
	public void Fade_Pastille ()
	{
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag ("rond_Rouge");
		foreach (GameObject go in gos) {
			go.SendMessage ("FadeOut");
			Mire.SendMessage ("FadeOut");
			G_anneaux.SendMessage ("FadeOut");
			if (rail_01) {
				rail_01.SendMessage ("FadeOut");
				rail_02.SendMessage ("FadeOut");
			}
				
				
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Valide");
		foreach (GameObject go in gos) {
			go.SendMessage ("FadeOut");
			Mire.SendMessage ("FadeOut");
			G_anneaux.SendMessage ("FadeOut");
			if (rail_01) {
				rail_01.SendMessage ("FadeOut");
				rail_02.SendMessage ("FadeOut");
			}
				
				
		}
		gos = GameObject.FindGameObjectsWithTag ("rond_Avant");
		foreach (GameObject go in gos) {
			go.SendMessage ("FadeOut");
			Mire.SendMessage ("FadeOut");
			G_anneaux.SendMessage ("FadeOut");
			if (rail_01) {
				rail_01.SendMessage ("FadeOut");
				rail_02.SendMessage ("FadeOut");
			}
				
				
		}
		
	}
	
	
	/// <summary>
	/// Tens digit: 23.47 gives 2. Values of 100 or more give 10 or above, no branch matches, and
	/// the display keeps its previous digit.
	/// </summary>
	public void Gestion_Obj_DistanceSuat0 (float chiffre)
	{
		float chiffre2 = Mathf.Floor (chiffre / 10);
		if (chiffre2 == 0)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 0);
		else if (chiffre2 == 1)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 1);
		else if (chiffre2 == 2)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 2);
		else if (chiffre2 == 3)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 3);
		else if (chiffre2 == 4)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 4);
		else if (chiffre2 == 5)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 5);
		else if (chiffre2 == 6)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 6);
		else if (chiffre2 == 7)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 7);
		else if (chiffre2 == 8)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 8);
		else if (chiffre2 == 9)
			obj_Chiffre_Dixaine_Seconde.SendMessage ("Change_Chiffre", 9);
	}
	/// <summary>
	/// Units digit: floor(23.47) % 10 = 3.
	/// </summary>
	public void Gestion_Obj_DistanceSuat (float chiffre)
	{
		
		
		float chiffre2 = Mathf.Floor (chiffre) % 10;
		if (chiffre2 == 0)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 0);
		else if (chiffre2 == 1)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 1);
		else if (chiffre2 == 2)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 2);
		else if (chiffre2 == 3)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 3);
		else if (chiffre2 == 4)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 4);
		else if (chiffre2 == 5)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 5);
		else if (chiffre2 == 6)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 6);
		else if (chiffre2 == 7)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 7);
		else if (chiffre2 == 8)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 8);
		else if (chiffre2 == 9)
			obj_Chiffre_Metre.SendMessage ("Change_Chiffre", 9);
	}
	
	/// <summary>
	/// Tenths digit: floor(234.7) % 10 = 4.
	/// </summary>
	public void Gestion_Obj_DistanceSuat2 (float chiffre)
	{
		float chiffre2 = Mathf.Floor (chiffre * 10) % 10;
		
		if (chiffre2 == 0)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 0);
		else if (chiffre2 == 1)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 1);
		else if (chiffre2 == 2)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 2);
		else if (chiffre2 == 3)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 3);
		else if (chiffre2 == 4)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 4);
		else if (chiffre2 == 5)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 5);
		else if (chiffre2 == 6)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 6);
		else if (chiffre2 == 7)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 7);
		else if (chiffre2 == 8)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 8);
		else if (chiffre2 == 9)
			obj_Chiffre_Dixieme.SendMessage ("Change_Chiffre", 9);
	}
	/// <summary>
	/// Hundredths digit: floor(2347) % 10 = 7.
	/// </summary>
	public void Gestion_Obj_DistanceSuat3 (float chiffre)
	{
		float chiffre2 = Mathf.Floor (chiffre * 100) % 10;
		
		if (chiffre2 == 0)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 0);
		else if (chiffre2 == 1)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 1);
		else if (chiffre2 == 2)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 2);
		else if (chiffre2 == 3)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 3);
		else if (chiffre2 == 4)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 4);
		else if (chiffre2 == 5)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 5);
		else if (chiffre2 == 6)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 6);
		else if (chiffre2 == 7)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 7);
		else if (chiffre2 == 8)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 8);
		else if (chiffre2 == 9)
			obj_Chiffre_Centieme.SendMessage ("Change_Chiffre", 9);
	}
	
	public void EnregistrementDesSauts ()
	{
	}
	
	/// <summary>
	/// Shows the swim result, stores the time and picks the next hub. Because &amp;&amp; binds
	/// tighter than ||, the player qualifies with a time at or under the qualifying time outside
	/// the final, or with first place in the final.
	/// </summary>
	public void Fin_De_La_Course ()
	{
		
		obj_Music = GameObject.Find ("Music_Zen");
		
		GameObject go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Resultat_Epreuve_Natation", typeof(GameObject)));
		
		PlayerPrefs.SetFloat ("Temps_Natation_EnCours", Conversion_Chrono);
		

		if (Conversion_Chrono <= PlayerPrefs.GetFloat ("Temps_De_Qualif_En_Cours") && (PlayerPrefs.GetString ("Epreuve_En_Cours") != "Finale_Natation") || (PlayerPrefs.GetString ("Resultat") == "Premier" && PlayerPrefs.GetString ("Epreuve_En_Cours") == "Finale_Natation")) {
			
			
			// A missing or "Non" unlock key for this event sends a qualifier to the coach hub and
			// resets the counter; otherwise the counter gains 2, so from 1 it reaches 3, opens the
			// coach hub and drops back to 0.
			if (PlayerPrefs.HasKey (PlayerPrefs.GetString ("Epreuve_En_Cours") + "_Unlock") == false || PlayerPrefs.GetString (PlayerPrefs.GetString ("Epreuve_En_Cours") + "_Unlock") == "Non") {
				go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
				PlayerPrefs.SetInt ("Compteur_Pour_Avoir_Un_Mini_Game", 0);
							
			} else {
				PlayerPrefs.SetInt ("Compteur_Pour_Avoir_Un_Mini_Game", PlayerPrefs.GetInt ("Compteur_Pour_Avoir_Un_Mini_Game") + 2);
				if (PlayerPrefs.GetInt ("Compteur_Pour_Avoir_Un_Mini_Game") >= 3) {
					go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
					PlayerPrefs.SetInt ("Compteur_Pour_Avoir_Un_Mini_Game", 0);
				} else
					go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));	
			}
			PlayerPrefs.SetString ("Qualif_Niveau_En_Cours", "Oui");
			
			
			go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Confetti", typeof(GameObject)));
			
		} else {
			// A failed run adds 1 to the counter, so three failures in a row open the coach hub.
			PlayerPrefs.SetString ("Qualif_Niveau_En_Cours", "Non");
			PlayerPrefs.SetInt ("Compteur_Pour_Avoir_Un_Mini_Game", PlayerPrefs.GetInt ("Compteur_Pour_Avoir_Un_Mini_Game") + 1);
			if (PlayerPrefs.GetInt ("Compteur_Pour_Avoir_Un_Mini_Game") >= 3) {
				go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
				PlayerPrefs.SetInt ("Compteur_Pour_Avoir_Un_Mini_Game", 0);
			} else
				go = (GameObject)Instantiate (Resources.Load ("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));
		}
		
		
		Info_Pendant_Epreuve_01.SendMessage ("Back");

		Vector3 localPosPause = obj_Pause.transform.localPosition;
		localPosPause.y = 200;
		obj_Pause.transform.localPosition = localPosPause;
		
		if (obj_Ambiance_Spectateur)
			obj_Ambiance_Spectateur.SendMessage ("FadeOut2", 0.20F);
		
	}
	
	/// <summary>
	/// Ends the turn: Coureur can move again, and with -0.35 the rivals return at 0.6 and 0.4 units
	/// per second.
	/// </summary>
	public void virageTermine ()
	{
		b_Virage_Termine = true;
		Move_Speed_Concurrent = -0.35F;
		virage = false;
	}
	
	/// <summary>
	/// Freezes the rivals and the chrono, stores the average precision and the gaps, and sets the
	/// rank. A positive gap means Coureur's x is still greater than that rival's, and on the return
	/// leg x decreases.
	/// </summary>
	public void FinDeCourse_Natation ()
	{
		DesynchroConcurrentsDuPlayer = true;
		Precision_Globale = Pourcentage_Vitesse_Max_Avant_Saut / nombre_De_Pastille_Dans_Le_Niveau;
		PlayerPrefs.SetFloat ("Precision_Globale_Natation_En_Cours", Precision_Globale);
		
		if (Runner_Concurrent_01) {
			D_finale_P_C1 = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
			D_finale_P_C2 = Coureur.transform.position.x - Runner_Concurrent_02.transform.position.x;
		}
		
		PlayerPrefs.SetFloat ("Distance_Player_Ordi_01_En_Cours", D_finale_P_C1);
		PlayerPrefs.SetFloat ("Distance_Player_Ordi_02_En_Cours", D_finale_P_C2);
		
		// Behind rival 2, or rival 2 already at -3.5, gives third place; otherwise the same test
		// on rival 1 gives second; otherwise first.
		if (D_finale_P_C2 > 0 || Runner_Concurrent_02.transform.localPosition.x == -3.5f)
			PlayerPrefs.SetString ("Resultat", "Troisieme");
		else if (D_finale_P_C1 > 0 || Runner_Concurrent_01.transform.localPosition.x == -3.5f)
			PlayerPrefs.SetString ("Resultat", "Deuxieme");
		else
			PlayerPrefs.SetString ("Resultat", "Premier");
		
		
		Mire.SendMessage ("FadeOut");
		G_anneaux.SendMessage ("FadeOut");
		if (rail_01) {
			rail_01.SendMessage ("FadeOut");
			rail_02.SendMessage ("FadeOut");
		}
		
		
		// Runs once only: it arms the 1 s end timer in Update and sends the rivals their arrival
		// message.
		if (unFoisSeulement) {
			b_Timer_Fin_Course = true;
			if (Runner_Concurrent_01) 
				Runner_Concurrent_01.SendMessage ("Arrivee_Natation");
				
			if (Runner_Concurrent_02)
				Runner_Concurrent_02.SendMessage ("Arrivee_Natation");
				
			
			unFoisSeulement = false;
		}
		
		
		// If Coureur's local x is greater than rival 1's, the lose animation plays and the early
		// return skips the win animation; in tutorial mode neither animation plays.
		if (Runner_Concurrent_01)
			if (Coureur.transform.localPosition.x - Runner_Concurrent_01.transform.localPosition.x > 0) {
				Coureur.SendMessage ("animation_swim_Lose");
				return;
			}
		
		if (!Tutorial)
			Coureur.SendMessage ("animation_swim_Win");
		
	}
	
	/// <summary>
	/// For each event name and selected character index 0 to 5, sends one sprite suffix to each of
	/// the three swimmers. Any other event or index loads nothing, and the Loading object is sent
	/// Back either way.
	/// </summary>
	public void ChargementPersonnage ()
	{
		
		//player 
		if (PlayerPrefs.GetString ("Epreuve_En_Cours") == "Qualif_Natation") {
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 0) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 1) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 2) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 3) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
			}

			if (PlayerPrefs.GetInt ("PersoSelectionne") == 4) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 5) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
			}
		}
		
		
		if (PlayerPrefs.GetString ("Epreuve_En_Cours") == "Demi_Natation") {
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 0) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 1) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 2) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 3) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
			}

			if (PlayerPrefs.GetInt ("PersoSelectionne") == 4) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
			}

			if (PlayerPrefs.GetInt ("PersoSelectionne") == 5) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
			}

		}
		
		
		if (PlayerPrefs.GetString ("Epreuve_En_Cours") == "Finale_Natation") {
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 0) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 1) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 2) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
			}
			
			if (PlayerPrefs.GetInt ("PersoSelectionne") == 3) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
			}

			if (PlayerPrefs.GetInt ("PersoSelectionne") == 4) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_J");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_C");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
			}

			if (PlayerPrefs.GetInt ("PersoSelectionne") == 5) {
				Coureur.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_F");
				Runner_Concurrent_01.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_S");
				Runner_Concurrent_02.SendMessage ("Load_SpiteAnimation_Collec_Natation", "_N");
			}
		}
		
		
		
		
		
		
		// loading off 
		obj_Loading = GameObject.Find ("Loading");
		obj_Loading.SendMessage ("Back");
	}
	
}
