/*
 * Runs a three-attempt jump event, and its public fields hold all shared state. Update waits for a
 * click before each attempt, calls Init_Essai (after the first) and DebutCourse, and DebutCourse
 * arms a 0.5 s countdown that starts the run. While running, FindClosestEnemy scans tagged circles
 * each frame to choose Cercle_En_Cours and detect the board, and Update turns taps into precision
 * percentages summed in Pourcentage_Vitesse_Max_Avant_Saut. A takeoff click near the board starts
 * a scripted rise and fall whose length is shown digit by digit. Afficher_Longueur_Saut and
 * EnregistrementDesSauts store each result; after the third, a click calls Affichage_Score.
 */
using UnityEngine;
using System.Collections; 
using System.Collections.Generic;  

[System.Serializable]
public class Scenar_Saut_En_Longueur : MonoBehaviour 
{
	public GameObject Coureur;
	public AudioClip a_Pistolet;
	public bool Move;
	public bool Debut_Epreuve;
	public bool Fin_Epreuve;
	/// <summary>
	/// Guards the one-time takeoff setup inside Update's Fin_Epreuve block. It is cleared after
	/// that block runs and set again by Init_Essai.
	/// </summary>
	public bool Fin_Epreuve_One=true;
	public float Move_Speed=0.1f;
	public GameObject Cercle_01;
	public GameObject Cercle_02;
	public GameObject Cercle_03;
	public GameObject Cercle_04;
	/// <summary>
	/// Units per second that Cercle_01 moves toward negative x while b_arret_Sable is true.
	/// AddSpeed raises it by 0.2 per hit and clamps it near 12, and Init_Essai resets it to 8.
	/// </summary>
	public float Cercle_Speed=5;
	/// <summary>
	/// A short-circle tap scoring at or above this percentage is raised to 100 and shows the
	/// Parfait sprite. With 90, the tap must land within 0.2 units of the circle in x.
	/// </summary>
	public int Pourcentage_Precision_Demande=90;
	public GameObject Cercle_En_Cours;
	/// <summary>
	/// This object's position, refreshed only inside FindClosestEnemy's loops. It is the reference
	/// point for every circle and board distance.
	/// </summary>
	public Vector3 position;
	/// <summary>
	/// Threshold compared against squared distances (sqrMagnitude). With 1, a rond_Avant circle
	/// counts as in range within 1 unit, rond_Rouge is treated as missed beyond 2 units (4×) and
	/// rond_Avant_Long is picked up within about 3.16 units (10×).
	/// </summary>
	public int distance=1;
	public AudioClip a_Ok;
	public AudioClip a_Wrong;

	public GameObject Runner_Concurrent_01;
	public GameObject Runner_Concurrent_02;
	public float Move_Speed_Concurrent=0.1f;
	public Vector3 delta;
	private Vector3 lastPos;

	public GameObject G_anneaux;

	/// <summary>
	/// Signed x offset of the circle from position. It is negative once the circle has passed the
	/// reference point.
	/// </summary>
	public float Distance_Entre_Player_Et_Cercle;
	public float Pourcentage_Precision;

	public bool StartTimer;
	public float Timer;
	public GameObject obj_Timer; 
	
	public bool b_Lose_Timer;
	public float Lose_Timer;
	
	/// <summary>
	/// Average precision over the level: the summed percentages divided by
	/// nombre_De_Pastille_Dans_Le_Niveau. For example, 850 over 10 circles gives 85.
	/// </summary>
	public float Precision_Globale;
	public float precision_Addition;
	
	public GameObject obj_Precision;
	/// <summary>
	/// Divisor for Precision_Globale. Because the division is a float divided by an int, 0 here
	/// yields infinity or NaN instead of throwing.
	/// </summary>
	public int nombre_De_Pastille_Dans_Le_Niveau;

	public int[] arr=new int[43];
	public int array_en_cours;
	
	public bool b_Offset_Final_Course;
	
	/// <summary>
	/// Running sum of tap precisions. Each missed circle also adds 30 through FindClosestEnemy.
	/// RemoveSpeed clamps the sum at 0.
	/// </summary>
	public float Pourcentage_Vitesse_Max_Avant_Saut;
	/// <summary>
	/// Jump phase string. It moves from "Monte" (rise) to "Descente" (fall) to "Fin" (landed) and
	/// is reset to "Monte" by Init_Essai.
	/// </summary>
	public string Saut_monte="Monte";
	
	public GameObject obj_Score;

	public float longueur_Saut;
	
	public bool CheckSaut;

	/// <summary>
	/// The takeoff window opens when the board is this many x units ahead. The same value scales
	/// Planche: Planche = 3 × distance / Distance_Planche.
	/// </summary>
	public int Distance_Planche=40;
	public GameObject obj_Planche;
	public GameObject obj_Planche_01;
	public GameObject obj_Planche_02;
	public GameObject obj_Planche_03;
	public float Distance_Entre_Player_Et_Planche;
	/// <summary>
	/// Takeoff offset from the board, subtracted from the jump target. It is shown rounded to
	/// hundredths with an "m" suffix.
	/// </summary>
	public float Planche;
	
	public GameObject obj_Planche_Texte_Mordre;

	/// <summary>
	/// While true, Afficher_Longueur_Saut copies Longueur_Descente into longueur_Saut. A
	/// low-precision attempt clears the flag after the copy.
	/// </summary>
	public bool b_Resultat_Mini=true;

	/// <summary>
	/// Jump target at 100% precision, before Planche is subtracted. Dmax − Dmax·(1 − p/100) reduces
	/// to Dmax·p/100, so 85% gives 8.075.
	/// </summary>
	public float Distance_Max_Possible_Du_Saut=9.5f;
	/// <summary>
	/// Animation step counter. The rise goes 1 to 4, the fall goes 5 to 8, and landing sets 10.
	/// Each value fires its runner message once.
	/// </summary>
	public int phase_Anim_Saut;

	public int ran;
	
	public GameObject obj_Sable_01;
	public GameObject obj_Sable_02;
	public GameObject obj_Sable_03;
	
	public bool b_arret_Sable;
	
	public bool Demarrer_Epreuve;
	
	public GameObject Info_Avant_Epreuve_01;
	public GameObject Info_Avant_Epreuve_02;

	/// <summary>
	/// Starts at 1 and DebutCourse increments it, so while attempt n runs and shows its result,
	/// Essai is n+1. The value 5 marks that the final score has been shown.
	/// </summary>
	public int Essai=1;

	public GameObject Info_Pendant_Epreuve_01;

	public GameObject Info_Apres_Epreuve_01;
	public GameObject Info_Apres_Epreuve_02;

	public GameObject obj_Distance_Planche;
	public GameObject obj_Precision_Saut;
	public GameObject obj_Longueur_Saut_essai_01;
	public GameObject obj_Longueur_Saut_essai_02;
	public GameObject obj_Longueur_Saut_essai_03;
	
	/// <summary>
	/// Set when the runner passes the board without taking off. The attempt is then reported as
	/// "Mordu" with length 0.
	/// </summary>
	public bool b_mordue;
	
	public float Longueur_Descente;
	public float Longueur_Monte;
	
	public GameObject Mire;
	public GameObject Rail_01;
	public GameObject Rail_02;
	public GameObject Fleche_Rouge;
	public GameObject Fleche_Rouge_01;
	public GameObject Fleche_Rouge_02;
	public GameObject Fleche_Rouge_03;
	public GameObject Trait_Rouge;
	public GameObject Trait_Rouge_01;
	public GameObject Trait_Rouge_02;
	public GameObject Trait_Rouge_03;

	public GameObject obj_Num_Essai_01;
	public GameObject obj_Num_Essai_02;
	public GameObject obj_Num_Essai_03;

	public int ran_Min_Saut;
	public float longueur_Saut_01;

	/// <summary>
	/// Per-attempt slots hold the board offset, rounded precision and length: indices 0–2 for the
	/// first attempt, 3–5 for the second and 6–8 for the third. Index 9 holds the best of the three
	/// lengths. EnregistrementDesSauts saves all ten.
	/// </summary>
	public float[] arr_resultat= new float[10] {0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f,0.1f};

	public GameObject obj_Texte_Parfait;
	
	public GameObject obj_Intro_Qualif;
	public GameObject obj_Intro_Best_Score;

	public bool b_Mode_Pause;

	/// <summary>
	/// Together with TimeBeforeStart, this gives a 0.5 s delay between DebutCourse and the runner
	/// starting to move.
	/// </summary>
	public bool WaitStartTime;
	public float TimeBeforeStart;
	
	public GameObject obj_Pause;

	/// <summary>
	/// Gates the click that starts the next attempt. DebutCourse sets it false and landing or a
	/// foul sets it true again.
	/// </summary>
	public bool ResterSurEssai=true;
	
	public float curDistance;
	
	public GameObject obj_Ambiance_Spectateur;
	
	/// <summary>
	/// Seconds the button has been held on a touched long circle. It is reset after scoring.
	/// </summary>
	public float tcheck;
	
	public GameObject obj_Foule_Reaction;

	public bool oneTimeAudio=true;

	public float Pos_Depart_Saut_x=-0.12f;
	
	public float speedSaut=0.2f;

	public GameObject Lapin_En_Cours;
	public GameObject Lapin_01;
	public GameObject Lapin_02;
	public GameObject Lapin_03;
	
	public bool GoTuto;
	public GameObject obj_Tuto;
	public GameObject obj_Tuto2;

	public GameObject obj_Loading;

	public bool timer_Tuto;
	public bool StartTimerTuto;
	public float TimerTuto;

	/// <summary>
	/// Enables gameplay input. It is false before the run, during the board tutorial pause and
	/// after a foul.
	/// </summary>
	public bool CommandeActive;
	public GameObject obj_Manager_Bouton;

	/// <summary>
	/// These flags drive the board tutorial. FindClosestEnemy starts it, and Update accepts the
	/// dismissing click only after more than 1 s has elapsed.
	/// </summary>
	public bool Pause_Tuto_2=false;
	public bool Tuto_2_Une_Fois=true;
	public float timer_Tuto_2=0;
	public bool b_timer_Tuto_2=false;
	public bool Tuto_2_Une_Fois_Une=false;
	
	public GameObject Decor_Stade;

	public GameObject obj_Chiffre_Metre;
	public GameObject obj_Chiffre_Dixieme;
	public GameObject obj_Chiffre_Centieme;

	public GameObject obj_Music;

	/// <summary>
	/// Runs as a coroutine and waits 0.1 s before messaging other objects. GameObject.Find returns
	/// null when no object has that name, so the SendMessage that follows would throw. Distances
	/// come from PlayerPrefs, and GetFloat returns 0 for a missing key.
	/// </summary>
	public IEnumerator Start () 
	{
		yield return new WaitForSeconds(0.1f);
		Coureur.SendMessage("Load_SpiteAnimation_Collection");
		
		obj_Loading=GameObject.Find("Loading");
		obj_Loading.SendMessage("Back");
		
		// This local variable hides the obj_Music field, which stays unchanged here.
		GameObject obj_Music=GameObject.Find("Music_Zen");
		obj_Music.SendMessage("FadeOut",0.4f);
		
		obj_Intro_Qualif.SendMessage("New_Text",PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours").ToString()+" m");
		obj_Intro_Best_Score.SendMessage("New_Text",PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur").ToString()+" m");
	}
	
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so i is 0, 1 or 2. Only the first attempt
	/// picks a lane; later attempts reuse the same references.
	/// </summary>
	public void DebutCourse()
	{
		if(Essai==1)
		{
			int i=Random.Range(0,3);
			
			if(i==0)
			{
				Lapin_02.renderer.enabled=false;
				Lapin_03.renderer.enabled=false;
				Lapin_En_Cours=Lapin_01;
				// The field is overwritten with the chosen lane's circle, so afterwards Cercle_01,
				// Fleche_Rouge, Trait_Rouge and obj_Planche all refer to that lane. Init_Essai and
				// the scrolling code act on this reassigned object.
				Cercle_01=Cercle_02;
				Fleche_Rouge=Fleche_Rouge_01;
				Trait_Rouge=Trait_Rouge_01;
				obj_Planche=obj_Planche_01;
			}

			if(i==1)
			{
				Lapin_03.renderer.enabled=false;
				Lapin_01.renderer.enabled=false;
				Lapin_En_Cours=Lapin_02;
				Cercle_01=Cercle_03;
				Fleche_Rouge=Fleche_Rouge_02;
				Trait_Rouge=Trait_Rouge_02;
				obj_Planche=obj_Planche_02;
			}
			
			if(i==2)
			{
				Lapin_02.renderer.enabled=false;
				Lapin_01.renderer.enabled=false;
				Lapin_En_Cours=Lapin_03;
				Cercle_01=Cercle_04;
				Fleche_Rouge=Fleche_Rouge_03;
				Trait_Rouge=Trait_Rouge_03;
				obj_Planche=obj_Planche_03;
			}
		}
		
		Coureur.SendMessage("Anim_Go_Saut");
		
		// Arms the countdown in Update. Movement and input begin after 0.5 s of unpaused frames.
		TimeBeforeStart=0;
		WaitStartTime=true;
		ResterSurEssai=false;
		
		Essai+=1;
	}
	
	public void PauseMode()
	{
		if(b_Mode_Pause)
			b_Mode_Pause=false;
		else b_Mode_Pause=true;
	}

	public void Update () 
	{
		// After 1.5 s the tutorial becomes dismissible: timer_Tuto enables the second click branch
		// below.
		if(StartTimerTuto)
		{
			TimerTuto+=Time.deltaTime;
			
			if(TimerTuto>=1.5f)
			{
				StartTimerTuto=false;
				timer_Tuto=true;
			}
		}
		
		// While the board tutorial holds the game paused, the dismissing click is only taken after
		// more than 1 s, so the click that led into the pause is not reused.
		if(b_Mode_Pause&&!CommandeActive&&Pause_Tuto_2)
		{
			if(b_timer_Tuto_2)
			{
				timer_Tuto_2+=Time.deltaTime;
				
				if(timer_Tuto_2>1)
				{
					b_timer_Tuto_2=false;
					
					Tuto_2_Une_Fois_Une=true;
					
					timer_Tuto_2=0;
				}
			}
			
			if(Tuto_2_Une_Fois_Une&&Input.GetMouseButtonDown(0))
			{
				obj_Tuto.SendMessage("Back");
				obj_Manager_Bouton.SendMessage("Arreter_La_Pause_Tuto");
				
				Pause_Tuto_2=false;
				
				CommandeActive=true;
			}
		}

		// Everything below is frozen while b_Mode_Pause is set.
		if(!b_Mode_Pause)
		{
			if(WaitStartTime)
			{
				// MoveTowards lands exactly on 0.5, so the equality test succeeds.
				TimeBeforeStart=Mathf.MoveTowards(TimeBeforeStart,0.5f,Time.deltaTime);
				
				if (TimeBeforeStart==0.5f)
				{	
					WaitStartTime=false;
					Move=true;
					Coureur.SendMessage("Anim_Run_Saut");
					Demarrer_Epreuve=true;
					
					CommandeActive=true;
				}
			}
			
			if(!Demarrer_Epreuve)
			{
				CommandeActive=false;
				
				if(obj_Loading)
				{
					// These unbraced ifs nest, and the else below pairs with the inner position
					// test. The tutorial-dismiss branch is therefore checked only on a
					// first-attempt click that fails that test. The y == 11 check waits for the
					// Loading object to reach its resting height.
					if(Input.GetMouseButtonDown(0)&&Essai==1&&ResterSurEssai==true&&ResterSurEssai==true)
					if(obj_Loading.transform.localPosition.y==11&&!GoTuto&&!timer_Tuto)
					{
						Info_Avant_Epreuve_01.SendMessage("Back");
						Info_Avant_Epreuve_02.SendMessage("Back");
						Info_Pendant_Epreuve_01.SendMessage("Start_Moving");
						
						// The first else pairs with the HasKey test and the second with obj_Tuto2.
						// With obj_Tuto2 assigned, the first run shows the tutorial and stores the
						// key. Without it, the attempt starts directly.
						if(obj_Tuto2)
						if(PlayerPrefs.HasKey("Tuto_Long_02"))
							DebutCourse();
						else
						{
							GoTuto=true;
							obj_Tuto.SendMessage("Start_Moving");
							StartTimerTuto=true;
							
							PlayerPrefs.SetString("Tuto_Long_02","True");
						}
						
						else
							DebutCourse();
						
						// Ends this frame's Update once the click has been consumed.
						return;
					}
					
					else
					
					if(Input.GetMouseButtonDown(0)&&Essai==1&&ResterSurEssai==true)
					if(obj_Loading.transform.localPosition.y==11&&GoTuto&&timer_Tuto)
					{
						obj_Tuto.SendMessage("Back");
						DebutCourse();
						
						ResterSurEssai=false;
					}

					// Init_Essai must run before DebutCourse. It reads Essai (still 2 or 3) to set
					// the attempt numbers, and it clears the flags that DebutCourse's countdown
					// then re-enables.
					if(Input.GetMouseButtonDown(0)&&Essai==2&&ResterSurEssai==true&&ResterSurEssai==true)
					if(obj_Loading.transform.localPosition.y==11)
					{
						ResterSurEssai=false;
						
						Info_Avant_Epreuve_01.SendMessage("Back");
						Info_Avant_Epreuve_02.SendMessage("Back");
						Init_Essai();
						DebutCourse();
					}
					
					if(Input.GetMouseButtonDown(0)&&Essai==3&&ResterSurEssai==true&&ResterSurEssai==true)
					if(obj_Loading.transform.localPosition.y==11)
					{
						ResterSurEssai=false;
						
						Info_Avant_Epreuve_01.SendMessage("Back");
						Info_Avant_Epreuve_02.SendMessage("Back");
						
						Init_Essai();
						DebutCourse();
					}
					
					// Essai 4 means all three attempts are done. Setting it to 5 makes this score
					// branch fire only once.
					if(Input.GetMouseButtonDown(0)&&Essai==4&&ResterSurEssai==true&&ResterSurEssai==true)
					if(obj_Loading.transform.localPosition.y==11)
					{
						Affichage_Score();
						
						obj_Pause.transform.localPosition=new Vector3(obj_Pause.transform.localPosition.x,200,obj_Pause.transform.localPosition.z);
						
						if(obj_Ambiance_Spectateur)
							obj_Ambiance_Spectateur.SendMessage("FadeOut2",0.2f);
						
						Essai=5;
					}
				}
			}

			if(Demarrer_Epreuve)
			{
				// While b_Lose_Timer is true (0.4 s after a miss), RemoveSpeed skips the
				// wrong-answer sound.
				if(b_Lose_Timer==true)
				{
					Lose_Timer+=Time.deltaTime;

					if(Lose_Timer>0.4f)
					{
						Lose_Timer=0;
						
						b_Lose_Timer=false;
					}
				}
				
				if(Fin_Epreuve==true)
				{
					// After takeoff, horizontal speed drops toward 0 at 10 units per second.
					Move_Speed=Mathf.MoveTowards(Move_Speed,0,10*Time.deltaTime);
					
					Precision_Globale=Pourcentage_Vitesse_Max_Avant_Saut/nombre_De_Pastille_Dans_Le_Niveau;

					if(Fin_Epreuve_One==true)
					{
						// Below 20% a fixed animation rate is used. Otherwise the rate is 1 + 8·(1
						// − p/100), so 85% gives 2.2, and phase_Saut_01 receives 29·p/100, which
						// is 24.65. Phase 1 starts only if the runner is exactly at the ground
						// height of −0.12.
						if(Precision_Globale<20)
						{
							Coureur.SendMessage("New_FPS",6);

							if(phase_Anim_Saut==0)
							if(Coureur.transform.localPosition.y==-0.12f)
							{
								Coureur.SendMessage("phase_Saut_01",8f);
								
								phase_Anim_Saut=1;
							}
						}
						else
						{
							Coureur.SendMessage("New_FPS",1+8*(1-Precision_Globale/100));
							
							if(phase_Anim_Saut==0)
							if(Coureur.transform.localPosition.y==-0.12f)
							{
								Coureur.SendMessage("phase_Saut_01",29*(Precision_Globale*0.01f));
								
								phase_Anim_Saut=1;
							}
						}
						
						b_arret_Sable=true;
						
						Fin_Epreuve_One=false;
						
						// Below 50% the precision formula is not used; one of three fixed short
						// lengths is chosen at random.
						if(Precision_Globale<50)
						{
							ran_Min_Saut=Random.Range(0,3);
							
							if(ran_Min_Saut==0)
							longueur_Saut_01=2.746f;
							
							if(ran_Min_Saut==1)
							longueur_Saut_01=2.639f;
							
							if(ran_Min_Saut==2)
							longueur_Saut_01=2.143f;
						}
						
						Mire.SendMessage("FadeOut");
						Rail_01.SendMessage("FadeOut");
						Rail_02.SendMessage("FadeOut");
						G_anneaux.SendMessage("FadeOut");
						Fleche_Rouge.SendMessage("FadeOut");
						Trait_Rouge.SendMessage("FadeOut");
						
						if(obj_Foule_Reaction)
							obj_Foule_Reaction.SendMessage("Happy");
					}
					
					if(Saut_monte=="Monte")
					{
						// The ground height −0.12 is already above −0.3, so phase_Saut_03 follows
						// in the same frame as phase 1.
						if (phase_Anim_Saut==1)
						if(Coureur.transform.localPosition.y>=-0.3f)
						{
							Coureur.SendMessage("phase_Saut_03");
							phase_Anim_Saut=2;
						}
						
						if (phase_Anim_Saut==2)
						if(Coureur.transform.localPosition.y>=0)
						{
							Coureur.SendMessage("phase_Saut_04");
							phase_Anim_Saut=3;
						}
						
						if (phase_Anim_Saut==3)
						if(Coureur.transform.localPosition.y>=0.35f)
						{
							Coureur.SendMessage("phase_Saut_05");
							phase_Anim_Saut=4;
						}
						
						float y;
						// Lower precision makes the rise faster. At 85% with speedSaut 0.2, the
						// rate is (0.75 + 0.225)·0.2 = 0.195 units/s, so the 0.82-unit climb to
						// 0.7 takes about 4.2 s.
						y=Mathf.MoveTowards(Coureur.transform.localPosition.y,0.7f,(0.75f+1.5f*(1-Precision_Globale/100))*speedSaut*Time.deltaTime);
						
						Coureur.transform.localPosition= new Vector3 (Coureur.transform.localPosition.x, y,Coureur.transform.localPosition.z);
						
						// The displayed length grows with height: the height fraction (0.12 + y)
						// times half the target. At y = −0.12 the fraction is 0, so the display
						// starts from 0. With 9.5, 85% and Planche 0.75, the target is 7.325.
						if(Precision_Globale<50)
							Longueur_Monte=(0.12f+Coureur.transform.localPosition.y)/1.2915797f*0.5f*longueur_Saut_01;
						else
							Longueur_Monte=(0.12f+Coureur.transform.localPosition.y)/1.2915797f*0.5f*(Distance_Max_Possible_Du_Saut-Distance_Max_Possible_Du_Saut*(1-Precision_Globale/100)-Planche);
						
						// These three calls update the units, tenths and hundredths digit objects
						// from the same value.
						Gestion_Obj_DistanceSuat(Longueur_Monte);
						Gestion_Obj_DistanceSuat2(Longueur_Monte);
						Gestion_Obj_DistanceSuat3(Longueur_Monte);

						// MoveTowards reaches 0.7 exactly, which switches the jump to the fall.
						if(Coureur.transform.localPosition.y==0.7f)
						{
							Coureur.SendMessage("phase_Saut_06");
							phase_Anim_Saut=5;
							Saut_monte="Descente";
						}
					}
					
					else if(Saut_monte=="Descente")
					{
						float y;
						// The fall is faster than the rise. At 85% the rate is (1.5 + 0.3)·0.2 =
						// 0.36 units/s.
						y=Mathf.MoveTowards(Coureur.transform.localPosition.y,-0.12f,(1.5f+2*(1-Precision_Globale/100))*speedSaut*Time.deltaTime);

						Coureur.transform.localPosition= new Vector3 (Coureur.transform.localPosition.x, y, Coureur.transform.localPosition.z);
						
						if(Precision_Globale<50)
						Longueur_Descente=longueur_Saut_01-(0.12f+Coureur.transform.localPosition.y)/1.2915797f*0.5f*longueur_Saut_01;
						else
						Longueur_Descente=Distance_Max_Possible_Du_Saut-Distance_Max_Possible_Du_Saut*(1-Precision_Globale/100)-Planche-(0.12f+Coureur.transform.localPosition.y)/1.2915797f*0.5f*(Distance_Max_Possible_Du_Saut-Distance_Max_Possible_Du_Saut*(1-Precision_Globale/100)-Planche);
						
						Gestion_Obj_DistanceSuat(Longueur_Descente);
						Gestion_Obj_DistanceSuat2(Longueur_Descente);
						Gestion_Obj_DistanceSuat3(Longueur_Descente);

						if(phase_Anim_Saut==5)
						if(Coureur.transform.localPosition.y<=0.35f)
						{
							Coureur.SendMessage("phase_Saut_07");
							phase_Anim_Saut=6;
						}
						
						if(phase_Anim_Saut==6)
						if(Coureur.transform.localPosition.y<=0)
						{
							Coureur.SendMessage("phase_Saut_08");
							phase_Anim_Saut=7;
						}
						
						if(phase_Anim_Saut==7)
						if(Coureur.transform.localPosition.y<=-0.3f)
						{
							Coureur.SendMessage("phase_Saut_09");
							phase_Anim_Saut=8;
						}
						
						// Landing happens when MoveTowards reaches −0.12 exactly. The runner gets
						// true if the attempt was a foul or the length is at most 4.5, otherwise
						// false.
						if(Coureur.transform.localPosition.y==-0.12f)
						{
							b_arret_Sable=false;
							
							Coureur.SendMessage("phase_Saut_10");
							phase_Anim_Saut=10;
							
							if(!b_mordue)
							{
								if(Longueur_Descente<=4.5f)
									Coureur.SendMessage("Fin_Saut_Long_Jump",true);
								else
									Coureur.SendMessage("Fin_Saut_Long_Jump",false);
							}
							else
								Coureur.SendMessage("Fin_Saut_Long_Jump",true);
							
							Saut_monte="Fin";
							Demarrer_Epreuve=false;
							
							// Recomputed at ground height, so the stored length is exactly the
							// target, such as 7.325 in the example above.
							if(Precision_Globale<50)
							Longueur_Descente=longueur_Saut_01-(0.12f+Coureur.transform.localPosition.y)/1.2915797f*0.5f*longueur_Saut_01;
							else
							Longueur_Descente=Distance_Max_Possible_Du_Saut-Distance_Max_Possible_Du_Saut*(1-Precision_Globale/100)-Planche-(0.12f+Coureur.transform.localPosition.y)/1.2915797f*0.5f*(Distance_Max_Possible_Du_Saut-Distance_Max_Possible_Du_Saut*(1-Precision_Globale/100)-Planche);
							
							Gestion_Obj_DistanceSuat(Longueur_Descente);
							Gestion_Obj_DistanceSuat2(Longueur_Descente);
							Gestion_Obj_DistanceSuat3(Longueur_Descente);
							
							// Re-enables the start click for the next attempt, then stores and
							// saves the result.
							ResterSurEssai=true;
							
							Afficher_Longueur_Saut();
							
							EnregistrementDesSauts();
						}
					}
				}
					
				if(Move==true)
				{
					// Moves in world x at Move_Speed per second. The two opponents move at
					// Move_Speed_Concurrent + 0.25 and + 0.05, and AddSpeed lowers that base by
					// 0.05 per hit.
					Coureur.transform.position = new Vector3(Coureur.transform.position.x + Move_Speed*Time.deltaTime, Coureur.transform.position.y, Coureur.transform.position.z);
					
					if(Runner_Concurrent_01&&Runner_Concurrent_02)
					{
						Runner_Concurrent_01.transform.position = new Vector3(Runner_Concurrent_01.transform.position.x + ((Move_Speed_Concurrent+0.25f)*Time.deltaTime), Runner_Concurrent_01.transform.position.y, Runner_Concurrent_01.transform.position.z);
						Runner_Concurrent_02.transform.position = new Vector3(Runner_Concurrent_02.transform.position.x + ((Move_Speed_Concurrent+0.05f)*Time.deltaTime), Runner_Concurrent_02.transform.position.y, Runner_Concurrent_02.transform.position.z);
					}
				}
				
				if(b_arret_Sable==true&&Cercle_01)
				{
					Cercle_01.transform.position = new Vector3(Cercle_01.transform.position.x - Cercle_Speed*Time.deltaTime, Cercle_01.transform.position.y, Cercle_01.transform.position.z);
				}
				
				// Runs every running frame. It updates the board distance, CheckSaut,
				// Cercle_En_Cours and the circle tags that the tap branches below test.
				FindClosestEnemy ();
				
				// Once CheckSaut is set near the board, circle taps are no longer read and clicks
				// go only to takeoff. Only the first matching branch of this chain runs.
				if(CheckSaut==false&&CommandeActive)
				{
					// A short-circle hit is a click or "y" within 2 x units on a circle not yet
					// validated or long. Precision is 100 − |offset|·50, so an offset of 0.4 gives
					// 80 and an offset of −1 gives 50. Retagging to rond_Valide prevents a second
					// score.
					if(Cercle_En_Cours!=null
					&& (( Input.GetKeyDown("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag!="rond_Avant_Long"&&Cercle_En_Cours.tag!="rong_Long_En_Cours"&&Cercle_En_Cours.tag!="rond_Long_En_Cours_Touch"&&Cercle_En_Cours.tag!="rond_Valide_Long"&&Cercle_En_Cours.tag!="rond_Avant_Long")||Input.GetMouseButtonDown(0))
					&& Mathf.Abs(Cercle_En_Cours.transform.position.x-position.x)<=2
					&& Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag!="rond_Long_En_Cours_Touch"&&Cercle_En_Cours.tag!="rond_Valide_Long"&&Cercle_En_Cours.tag!="rond_Avant_Long"&&Cercle_En_Cours.tag!="rong_Long_En_Cours"&&Cercle_En_Cours.tag!="rond_Avant_Long")
					{
						G_anneaux.SendMessage("Scale");
						
						Cercle_En_Cours.tag = "rond_Valide";
						
						AddSpeed();
						
						Distance_Entre_Player_Et_Cercle=Cercle_En_Cours.transform.position.x-position.x;
						
						if(Distance_Entre_Player_Et_Cercle<=0)
							Pourcentage_Precision=100+Distance_Entre_Player_Et_Cercle*100/2;
						else
							Pourcentage_Precision=100-Distance_Entre_Player_Et_Cercle*100/2;
							
							if(Pourcentage_Precision>=Pourcentage_Precision_Demande)
							{
								obj_Texte_Parfait.SendMessage("Sprite_Parfait");
								Pourcentage_Precision=100;
							}
							
						Pourcentage_Vitesse_Max_Avant_Saut+=Pourcentage_Precision;
						
						Coureur.SendMessage("AddSpeed", Pourcentage_Precision);
						
						obj_Precision.SendMessage("New_Text",Mathf.Round(Pourcentage_Precision).ToString()+"%");
					}
					
					else if(Cercle_En_Cours!=null
		            && (( Input.GetKeyDown("y") && Cercle_En_Cours.tag != "rond_Valide"&&Cercle_En_Cours.tag=="rong_Long_En_Cours")||Input.GetMouseButtonDown(0))
		            && Mathf.Abs(Cercle_En_Cours.transform.position.x-position.x)<=10
					&& Cercle_En_Cours.tag != "rond_Valide"&&Cercle_En_Cours.tag=="rong_Long_En_Cours")
					{
						if(!audio.isPlaying) audio.PlayOneShot(a_Ok);
						G_anneaux.SendMessage("Scale");
						
						Cercle_En_Cours.SendMessage("Change_Color_Red_Long");
						Cercle_En_Cours.tag="rond_Long_En_Cours_Touch";
					}
					
					else if(Cercle_En_Cours!=null&&Input.GetMouseButton(0)&&Cercle_En_Cours.tag=="rond_Long_En_Cours_Touch")
					{
						tcheck+=Time.deltaTime;
					}
					
					else if(Cercle_En_Cours!=null
					&& (( Input.GetKeyUp("y") && Cercle_En_Cours.tag!="rond_Valide"&&Cercle_En_Cours.tag=="rond_Long_En_Cours_Touch")||Input.GetMouseButtonUp(0))
					&& Mathf.Abs(Cercle_En_Cours.transform.position.x-position.x)<=6
					&& Cercle_En_Cours.tag!="rond_Valide"
					&& Cercle_En_Cours.tag=="rond_Long_En_Cours_Touch")
					{
						G_anneaux.SendMessage("Scale");
						
						Cercle_En_Cours.tag="rond_Valide_Long";
						
						AddSpeed();
						
						if(tcheck>0.4f)
						{
							Pourcentage_Precision=100;
							obj_Texte_Parfait.SendMessage("Sprite_Parfait");
						}
						
						else
							Pourcentage_Precision=100-((tcheck*100)/0.5f);

						Pourcentage_Vitesse_Max_Avant_Saut+=Pourcentage_Precision;
						
						Coureur.SendMessage("AddSpeed", Pourcentage_Precision);
						
						obj_Precision.SendMessage("New_Text",Mathf.Round(Pourcentage_Precision).ToString()+"%");
						
						tcheck=0;
						
						Cercle_En_Cours.SendMessage("FadeOut");
					}
					
					else if(Cercle_En_Cours!=null
					&& (Input.GetKeyDown("y") || Input.GetMouseButtonDown(0)))
					{
						G_anneaux.SendMessage("Scale");

						RemoveSpeed();
						Distance_Entre_Player_Et_Cercle=Cercle_En_Cours.transform.position.x-position.x;

						Coureur.SendMessage("RemoveSpeed");
					}
				}
				
				if(Input.GetMouseButtonDown(0) && CheckSaut==true && CommandeActive && !Fin_Epreuve)
				{
					G_anneaux.SendMessage("Scale");
					
						if(!audio.isPlaying && !Fin_Epreuve) audio.PlayOneShot(a_Ok);
						
						// Planche is 3 × distance / Distance_Planche. For example, 4 units with 40
						// gives 0.3, and 0.05 units gives 0.00375, which is under 0.005 and so
						// becomes 0 with the perfect animation.
						Planche=Distance_Entre_Player_Et_Planche*100/Distance_Planche;
						
						Planche=3*Planche*0.01f;

							if(Planche<0.005f&&Planche>=0)
							{
								obj_Texte_Parfait.animation.Play();
								Planche=0;
							}

						Fin_Epreuve=true;
				}
			}
		}
	}
	
	public void Init_Saut()
	{
		b_Resultat_Mini=true;
		
		b_arret_Sable=false;
	}
	
	/// <summary>
	/// Resultat also calls this after zeroing Longueur_Descente, so a foul records 0 unless the
	/// flag was already cleared.
	/// </summary>
	public void Afficher_Longueur_Saut()
	{
		if(Precision_Globale<50&&b_Resultat_Mini)
		{
			longueur_Saut=Longueur_Descente;
			b_Resultat_Mini=false;
		}
		else if(b_Resultat_Mini)
		longueur_Saut=Longueur_Descente;
		
		Info_Avant_Epreuve_01.SendMessage("Start_Moving");
		Info_Apres_Epreuve_01.SendMessage("Start_Moving");
		Info_Apres_Epreuve_02.SendMessage("Start_Moving");
		
		// Rounds to hundredths, so 0.746 becomes 0.75.
		float arrondi=Mathf.Round(Planche*100)/100;
		obj_Distance_Planche.SendMessage("New_Text",arrondi.ToString()+"m");
		
		// Essai is one ahead of the attempt, so attempt 1 writes slots 0–2 and attempt 3 writes
		// slots 6–8.
		if(Essai==2)
		arr_resultat[0]=arrondi;
		if(Essai==3)
		arr_resultat[3]=arrondi;
		if(Essai==4)
		arr_resultat[6]=arrondi;

		obj_Precision_Saut.SendMessage("New_Text",Mathf.Round(Precision_Globale).ToString()+"%");
		
		if(Essai==2)
		arr_resultat[1]=Mathf.Round(Precision_Globale);
		if(Essai==3)
		arr_resultat[4]=Mathf.Round(Precision_Globale);
		if(Essai==4)
		arr_resultat[7]=Mathf.Round(Precision_Globale);

		arrondi=Mathf.Round(longueur_Saut*100)/100;

		if(!b_mordue)
		{
			if(Essai==2)
			{
				obj_Longueur_Saut_essai_01.SendMessage("New_Text",arrondi.ToString()+"m");
				arr_resultat[2]=Mathf.Round(longueur_Saut*100)/100;
			}
			
			if(Essai==3)
			{
				obj_Longueur_Saut_essai_02.SendMessage("New_Text",arrondi.ToString()+"m");
				arr_resultat[5]=Mathf.Round(longueur_Saut*100)/100;
			}
			
			if(Essai==4)
			{
				obj_Longueur_Saut_essai_03.SendMessage("New_Text",arrondi.ToString()+"m");
				arr_resultat[8]=Mathf.Round(longueur_Saut*100)/100;
			}
			
			ResterSurEssai=true;
		}
		
		else
		{
			if(Essai==2)
			{
				obj_Longueur_Saut_essai_01.SendMessage("New_Text","Mordu");
				arr_resultat[2]=0;
			}
			
			if(Essai==3)
			{
				obj_Longueur_Saut_essai_02.SendMessage("New_Text","Mordu");
				arr_resultat[5]=0;
			}
			
			if(Essai==4)
			{
				obj_Longueur_Saut_essai_03.SendMessage("New_Text","Mordu");
				arr_resultat[8]=0;
			}
			
			ResterSurEssai=true;
		}
		
		// After the third attempt, slot 9 gets the best length. Foul attempts hold 0, so they lose
		// to any real jump; for example, 6.12, 0 and 5.9 give 6.12.
		if(Essai==4)
		{
			float max=0;
			
			if(arr_resultat[2]>arr_resultat[5])
				max=arr_resultat[2];
			else
				max=arr_resultat[5];
			
			if(max<=arr_resultat[8])
				max=arr_resultat[8];
			
			arr_resultat[9]=max;
		}
	}

	/// <summary>
	/// Coroutine that steps the runner 0.5 units forward, waits 0.2 s, then steps again and
	/// switches to the run animation.
	/// </summary>
	public IEnumerator Coureur_Sort_Starting_Block()
	{
		Coureur.SendMessage("Anim_Go");
		
		Vector3 posCoureur=Coureur.transform.position;
		posCoureur.x+=0.5f;
		Coureur.transform.position=posCoureur;
		
		yield return new WaitForSeconds(0.2f);
		
		posCoureur=Coureur.transform.position;
		posCoureur.x+=0.5f;
		Coureur.transform.position=posCoureur;
		
		Coureur.SendMessage("Anim_Run");
	}

	public void AddSpeed()
	{
		if(!audio.isPlaying) audio.PlayOneShot(a_Ok);
			
		// Above 12 the speed is clamped; at 12 or below it gains 0.2, so it can reach 12.2 once
		// before the next call clamps it. From the reset value of 8, that takes 21 hits.
		if(Cercle_Speed>12)
			Cercle_Speed=12;
		
		else if(Cercle_Speed<=12)
		{
			Cercle_Speed+=0.2f;				
			Move_Speed_Concurrent-=0.05f;				
		}
	}
	
	public void RemoveSpeed()
	{
		obj_Precision.SendMessage("New_Text","0%");

		// The wrong-answer sound plays at most once per 0.4 s window, which Update times through
		// Lose_Timer.
		if(b_Lose_Timer==false)
		{
			b_Lose_Timer=true;
			
			if(!audio.isPlaying) audio.PlayOneShot(a_Wrong);
		}
		
		if(Pourcentage_Vitesse_Max_Avant_Saut<=0)
			Pourcentage_Vitesse_Max_Avant_Saut=0;
	}
	
	public void StopSable()
	{
		b_arret_Sable=false;
		Demarrer_Epreuve=false;
	}
	
	/// <summary>
	/// Foul path, called by FindClosestEnemy. It recomputes precision and Planche as a takeoff
	/// would, zeroes the displayed length, then shows and saves the result.
	/// </summary>
	public void Resultat()
	{
		Precision_Globale=Pourcentage_Vitesse_Max_Avant_Saut/nombre_De_Pastille_Dans_Le_Niveau;
		Planche=Distance_Entre_Player_Et_Planche*100/Distance_Planche;
		Planche=3*Planche*0.01f;

		if(Planche<0.005f&&Planche>=0)
		{
			obj_Texte_Parfait.animation.Play();
			Planche=0;
		}
		
		Info_Avant_Epreuve_01.SendMessage("Start_Moving");
		
		Longueur_Descente=0;
		Gestion_Obj_DistanceSuat(Longueur_Descente);
		Gestion_Obj_DistanceSuat2(Longueur_Descente);
		Gestion_Obj_DistanceSuat3(Longueur_Descente);

		Afficher_Longueur_Saut();
		
		EnregistrementDesSauts();
	}
	
	public void FindClosestEnemy ()
	{
		// A positive value means the board is still ahead in world x.
		Distance_Entre_Player_Et_Planche=obj_Planche.transform.position.x-position.x;
		
		// The board tutorial triggers at 1.6 × Distance_Planche (64 units with 40). It fires once
		// per PlayerPrefs store, pauses through obj_Manager_Bouton and disables input until Update
		// handles the dismissing click.
		if(Distance_Entre_Player_Et_Planche<=Distance_Planche*1.6f&&Tuto_2_Une_Fois==true)
		if(!PlayerPrefs.HasKey("Tuto_Planche_02"))
		{
			PlayerPrefs.SetString("Tuto_Planche_02","Yes");
			
			obj_Tuto.SendMessage("Start_Moving");

			obj_Manager_Bouton.SendMessage("Mettre_Jeu_En_Pause_Tuto");
			
			Pause_Tuto_2=true;
			
			CommandeActive=false;
			
			Tuto_2_Une_Fois=false;
			
			b_timer_Tuto_2=true;
		}
		
		if(Distance_Entre_Player_Et_Planche<=Distance_Planche)
		{
			CheckSaut=true;

				// Passing the board without a takeoff marks a foul. The Mordu sprite is sent only
				// the first time, and the crowd reaction plays once per attempt.
				if(Distance_Entre_Player_Et_Planche<0&&!Fin_Epreuve)
				{
					Mire.SendMessage("FadeOut");
					Rail_01.SendMessage("FadeOut");
					Rail_02.SendMessage("FadeOut");
					G_anneaux.SendMessage("FadeOut");
					Fleche_Rouge.SendMessage("FadeOut");
					Trait_Rouge.SendMessage("FadeOut");
					
					if(!b_mordue)
						obj_Texte_Parfait.SendMessage("Sprite_Mordu");
						
					if(obj_Foule_Reaction&&oneTimeAudio)
					{
						oneTimeAudio=false;
						obj_Foule_Reaction.SendMessage("Sad");
					}
					
					b_mordue=true;
				}
				
				// More than 2 units past the board with input still active ends the attempt.
				// Clearing CommandeActive keeps Resultat from running again.
				if(Distance_Entre_Player_Et_Planche<-2&&!Fin_Epreuve&&CommandeActive)
				{
					Resultat();
					
					CommandeActive=false;
					
					Coureur.SendMessage("Fin_Si_Mordu");
				}
		}

		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("rond_Avant");

		foreach (GameObject go in gos) 
		{
			position = transform.position;
			delta=go.transform.position-position;
			curDistance = delta.sqrMagnitude;

				// Every rond_Avant circle in range becomes current, so the last one in the
				// returned array wins.
				if (curDistance <= distance)
				{
					Cercle_En_Cours = go;
					go.SendMessage("Change_Color_Red");
					
					if(go.name=="Final_Course")
						b_Offset_Final_Course=true;
				}
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Rouge");
		
		foreach (GameObject go in gos) 
		{
			position = transform.position;
			delta=go.transform.position-position;
			curDistance = delta.sqrMagnitude;

				// A rond_Rouge circle farther than 2 units (squared distance over 4) counts as
				// missed, yet still adds 30 to the sum. Retagging makes it count once.
				if(curDistance>4*distance)
				if(go.name!="Fin_De_Course")
				{
					RemoveSpeed();
						
					Pourcentage_Vitesse_Max_Avant_Saut+=30;
					go.tag="rond_Valide";
				}
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Avant_Long");
		
		foreach (GameObject go in gos) 
		{
			position = transform.position;
			delta=go.transform.position-position;
			curDistance = delta.sqrMagnitude;
			
				// Long circles within about 3.16 units become current and move to the active tag
				// that the tap branches test.
				if (curDistance <= distance*10)
				{
					Cercle_En_Cours = go;
					go.tag="rong_Long_En_Cours";
				}
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rong_Long_En_Cours");
		
		foreach (GameObject go in gos) 
		{
			position = transform.position;
			delta=go.transform.position-position;
			curDistance = delta.sqrMagnitude;
			
				// An active long circle that was never pressed and comes within about 1.22 units
				// counts as missed, with +30. Matching is by name, not by object.
				if(Cercle_En_Cours!=null&&Cercle_En_Cours.name==go.name&&curDistance<1.5f)
				if(go.name!="Fin_De_Course")
				{
					go.SendMessage("Change_Color_Red_Long");

					RemoveSpeed();
						
					Pourcentage_Vitesse_Max_Avant_Saut+=30;
					go.tag="rond_Valide_Long";
					
					go.SendMessage("FadeOut");
				}
		}
		
		gos = GameObject.FindGameObjectsWithTag ("rond_Long_En_Cours_Touch");
		
		foreach (GameObject go in gos) 
		{
			position = transform.position;
			delta=go.transform.position-position;
			curDistance = delta.sqrMagnitude;
			
				// A touched long circle that is not released before it is about 3.16 units away
				// counts as missed, without the +30.
				if(Cercle_En_Cours!=null&&Cercle_En_Cours.name==go.name&&curDistance>10)
				if(go.name!="Fin_De_Course")
				{
					go.SendMessage("Change_Color_Red_Long");
					
					RemoveSpeed();

					go.SendMessage("FadeOut");
					
					go.tag="rond_Valide_Long";
				}
		}
	}

	/// <summary>
	/// Resets one attempt's state before the next run. It sends only recolor messages to circles
	/// and changes no tags itself. Lapin_En_Cours must already have been set by the first
	/// DebutCourse.
	/// </summary>
	public void Init_Essai()
	{
		if(Essai==2)
		{
			obj_Num_Essai_01.SendMessage("Nouvel_Essai_Texte",2);
			obj_Num_Essai_02.SendMessage("Nouvel_Essai_Texte",0);
			obj_Num_Essai_03.SendMessage("Nouvel_Essai_Texte",0);
		}
		
		if(Essai==3)
		{
			obj_Num_Essai_01.SendMessage("Nouvel_Essai_Texte",3);
			obj_Num_Essai_02.SendMessage("Nouvel_Essai_Texte",0);
			obj_Num_Essai_03.SendMessage("Nouvel_Essai_Texte",0);
		}

		Coureur.SendMessage("InitStade");

		CommandeActive=false;
		
		Fleche_Rouge.SendMessage("InitTransparence");
		Trait_Rouge.SendMessage("InitTransparence");
		
		Mire.SendMessage("InitTransparence");
		Rail_01.SendMessage("InitTransparence");
		Rail_02.SendMessage("InitTransparence");
		G_anneaux.SendMessage("InitTransparence");
		
		obj_Chiffre_Metre.SendMessage("Change_Chiffre",0);
		obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",0);
		obj_Chiffre_Centieme.SendMessage("Change_Chiffre",0);
		
		Info_Apres_Epreuve_01.SendMessage("Back");
		Info_Apres_Epreuve_02.SendMessage("Back");
		
		b_mordue=false;
		
		oneTimeAudio=true;
		
		// Puts the chosen lane's circle back at local x 10.3 and the runner at local x −3.
		Cercle_01.transform.localPosition=new Vector3(10.3f,Cercle_01.transform.localPosition.y,Cercle_01.transform.localPosition.z);
		Coureur.transform.localPosition=new Vector3(-3,Coureur.transform.localPosition.y,Coureur.transform.localPosition.z);
		Coureur.SendMessage("Idle_Saut");

		Saut_monte="Monte";
		
		b_arret_Sable=true;
		
		phase_Anim_Saut=0;

		for(int i=0;i<arr.Length;i++) arr[i]=0;
			
		Move=false;
		Fin_Epreuve=false;
		Fin_Epreuve_One=true;

		Move_Speed=0.4f;
		Cercle_Speed=8;

		Pourcentage_Precision=0;

		StartTimer=false;
		Timer=0;
		
		b_Lose_Timer=false;
		Lose_Timer=0;
		
		Precision_Globale=0;
		precision_Addition=0;
	
		array_en_cours=0;
		
		b_Offset_Final_Course=false;
		
		Pourcentage_Vitesse_Max_Avant_Saut=0;
		longueur_Saut=0;
		
		CheckSaut=false;
		
		Distance_Entre_Player_Et_Planche=0;
		Planche=0;
		
		b_Resultat_Mini=true;
		
		phase_Anim_Saut=0;
		
		b_arret_Sable=true;
		
		Demarrer_Epreuve=false;

		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("rond_Rouge");
		
		foreach (GameObject go in gos) 
		{
			go.SendMessage("Change_Color_White");
		}
		
		gos = GameObject.FindGameObjectsWithTag("rond_Valide");
		
		foreach (GameObject go in gos) 
		{
			go.SendMessage("Change_Color_White");
		}
		
		gos = GameObject.FindGameObjectsWithTag("rond_Valide_Long");
		
		foreach (GameObject go in gos) 
		{
			go.SendMessage("Change_Color_White_Long");
		}
		
		Lapin_En_Cours.SendMessage("initLapin");
	}
	
	public void Gestion_Obj_DistanceSuat(float chiffre)
	{
		// Units digit of the value rounded to hundredths. For example, 7.326 becomes 733, then
		// 7.33, floors to 7, and gives 7. A value like 12.5 shows 2. A negative value yields a
		// negative remainder, which matches no branch and leaves the digit unchanged.
		float chiffreAffiche = Mathf.Floor(Mathf.Round(chiffre*100)/100) % 10 ;

			if(chiffreAffiche==0)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",0);
				
			else if(chiffreAffiche==1)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",1);
				
			else if(chiffreAffiche==2)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",2);

			else if(chiffreAffiche==3)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",3);
				
			else if(chiffreAffiche==4)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",4);
				
			else if(chiffreAffiche==5)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",5);

			else if(chiffreAffiche==6)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",6);
				
			else if(chiffreAffiche==7)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",7);
				
			else if(chiffreAffiche==8)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",8);

			else if(chiffreAffiche==9)
				obj_Chiffre_Metre.SendMessage("Change_Chiffre",9);
	}
	
	public void Gestion_Obj_DistanceSuat2(float chiffre)
	{
		// Tenths digit: 7.326 becomes 733, then 73.3, floors to 73, and gives 3.
		float chiffreAffiche = Mathf.Floor(Mathf.Round(chiffre*100)/10) % 10 ;

			if(chiffreAffiche==0)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",0);
				
			else if(chiffreAffiche==1)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",1);
				
			else if(chiffreAffiche==2)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",2);

			else if(chiffreAffiche==3)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",3);
				
			else if(chiffreAffiche==4)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",4);
				
			else if(chiffreAffiche==5)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",5);

			else if(chiffreAffiche==6)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",6);
				
			else if(chiffreAffiche==7)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",7);
				
			else if(chiffreAffiche==8)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",8);

			else if(chiffreAffiche==9)
				obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",9);
	}
	
	public void Gestion_Obj_DistanceSuat3(float chiffre)
	{
		// Hundredths digit: 733 % 10 gives 3.
		float chiffreAffiche = Mathf.Round(chiffre*100) % 10 ;

			if(chiffreAffiche==0)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",0);
				
			else if(chiffreAffiche==1)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",1);
				
			else if(chiffreAffiche==2)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",2);

			else if(chiffreAffiche==3)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",3);
				
			else if(chiffreAffiche==4)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",4);
				
			else if(chiffreAffiche==5)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",5);

			else if(chiffreAffiche==6)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",6);
				
			else if(chiffreAffiche==7)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",7);
				
			else if(chiffreAffiche==8)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",8);

			else if(chiffreAffiche==9)
				obj_Chiffre_Centieme.SendMessage("Change_Chiffre",9);
	}
	
	public void EnregistrementDesSauts()
	{
		// Writes all ten slots on every call, so keys 2, 5 and 8 always hold the current lengths
		// that Affichage_Score reads.
		for(int i=0;i<arr_resultat.Length;i++)
			PlayerPrefs.SetFloat("Infos_Saut_En_Longueur_"+i,arr_resultat[i]);
	}
	
	public void Afficher_Recompense()
	{
		Info_Avant_Epreuve_01.SendMessage("Back");
		
		// The first else pairs with the distance test and the second with the NatationDebloque
		// test. Outside Qualif_Saut, nothing is shown.
		if(PlayerPrefs.GetString("Epreuve_En_Cours")=="Qualif_Saut")
		if(PlayerPrefs.GetString("NatationDebloque")!="True")
		if(arr_resultat[9]>=PlayerPrefs.GetFloat("Longueur_De_Qualif_Qualif"))
		{
			GameObject objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Elements_Debloque", typeof(GameObject)));
			
			PlayerPrefs.SetString("NatationDebloque","True");
		}
		
		else
			Affichage_De_Vignette();
		
		else
			Affichage_De_Vignette();
	}
	
	public void Affichage_De_Vignette()
	{
		GameObject objectInstance=GameObject.Find("Elements_Debloque(Clone)");
		if(objectInstance!=null)
		{
			// The object is moved out of view first because Destroy takes effect at the end of the
			// frame.
			objectInstance.transform.position=new Vector3(objectInstance.transform.position.x,1000,objectInstance.transform.position.z);
			Destroy(objectInstance);
		}
			
		if(PlayerPrefs.GetString("Epreuve_En_Cours")=="Qualif_Saut")
		objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Vignette_Conseils", typeof(GameObject)));
	}
	
	public void Affichage_Score()
	{
		obj_Music=GameObject.Find("Music_Zen");

		GameObject objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Resultat_Epreuve_Saut", typeof(GameObject)));
		
		float temp_Chrono=0;

		// Takes the best of the three saved lengths. Ties between the first two take the second,
		// and a tie with the third takes the third.
		if(PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2")>PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5"))
		temp_Chrono=PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2");
		else
		temp_Chrono=PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5");
		
		if(temp_Chrono<=PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8"))
		temp_Chrono=PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8");
		
			if(temp_Chrono>=PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours"))
			{
				// Qualifying for an event not yet unlocked (key missing or "Non") shows the coach
				// hub and resets the counter. When already unlocked, qualifying adds 2 and failing
				// adds 1, and at 3 or more the coach hub appears and the counter resets; for
				// example, 1 + 2 reaches 3.
				if(!PlayerPrefs.HasKey(PlayerPrefs.GetString("Epreuve_En_Cours")+"_Unlock")||PlayerPrefs.GetString(PlayerPrefs.GetString("Epreuve_En_Cours")+"_Unlock")=="Non")
				{
					objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
					
					PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game",0);
				}
				
				else
				{
					PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game",PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game")+2);
					
					if(PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game")>=3)
					{
						objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
						
						PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game",0);
					}
					
					else
						objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));
				}
				
				PlayerPrefs.SetString("Qualif_Niveau_En_Cours","Oui");

				// Confetti is added on any qualification, in addition to the hub chosen above.
				objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Confetti", typeof(GameObject)));
			}
			
			else
			{
				PlayerPrefs.SetString("Qualif_Niveau_En_Cours","Non");
				
				PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game",PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game")+1);
				
				if(PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game")>=3)
					{
						objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
						
						PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game",0);
					}
				
				else
					objectInstance = (GameObject) Instantiate (Resources.Load("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));
			}
			
			
			Info_Avant_Epreuve_01.SendMessage("Back");
			Info_Apres_Epreuve_01.SendMessage("Back");
			Info_Apres_Epreuve_02.SendMessage("Back");
			
			Info_Pendant_Epreuve_01.SendMessage("Back");
	}
}
