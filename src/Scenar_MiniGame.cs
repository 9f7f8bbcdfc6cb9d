/*
 * Runs a timed running challenge in which circles scroll past the runner, and each well-timed
 * click or hold raises the player's precision and slows the two rival runners, while misses
 * trigger penalties. Update drives the whole flow from flags. DebutCourse starts a countdown, then
 * the run follows, with FindClosestEnemy detecting circles each frame before the input checks
 * score them, and it ends either in a finish ranking or in a rise-and-fall jump whose length comes
 * from the averaged precision and the gap to obj_Planche. Circle state lives in GameObject tags,
 * which FindClosestEnemy and the input checks move through a fixed sequence. Per-challenge side
 * effects branch on NumeroDuDefiEnCours, and results leave through PlayerPrefs and SendMessage
 * calls to other objects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable()]
public class Scenar_MiniGame : MonoBehaviour {
	
	/// <summary>
	/// Selects the challenge variant. Start stores it in PlayerPrefs, and
	/// Check_Mini_Game_En_Cours_AddSpeed, Check_Mini_Game_En_Cours_RemoveSpeed and Fin_De_La_Course
	/// branch on it for values 1 to 10.
	/// </summary>
	public int NumeroDuDefiEnCours = 1;
	
	public GameObject Coureur;
	public AudioClip a_Pistolet;
	/// <summary>
	/// While true during an attempt, Update pushes the runner along x by Move_Speed per second, and
	/// the rivals as well. It is set when the countdown ends and cleared by Init_Essai.
	/// </summary>
	public bool Move;
	public bool Debut_Epreuve;
	public bool Fin_Epreuve;
	/// <summary>
	/// Guards the one-time setup at the start of the jump. Init_Essai sets it back to true.
	/// </summary>
	public bool Fin_Epreuve_One = true;
	public float Move_Speed = 0.1f;
	/// <summary>
	/// The strip that scrolls. On the first attempt DebutCourse overwrites it with Cercle_02,
	/// Cercle_03 or Cercle_04, and that choice stays for the rest of the scene.
	/// </summary>
	public GameObject Cercle_01;
	public GameObject Cercle_02;
	public GameObject Cercle_03;
	public GameObject Cercle_04;
	public float Cercle_Speed = 5;
	/// <summary>
	/// The circle the player is currently expected to hit, chosen by FindClosestEnemy. It keeps
	/// pointing at the last circle found until another one comes in range.
	/// </summary>
	public GameObject Cercle_En_Cours;
	/// <summary>
	/// Position of this object, cached inside FindClosestEnemy's loops, so it is refreshed only
	/// while tagged circles exist. Every click distance check in Update compares against it.
	/// </summary>
	public Vector3 position;
	/// <summary>
	/// Compared with squared distances, so 1 means within 1 unit. rond_Rouge circles use twice it
	/// (about 1.41 units) and rond_Avant_Long circles ten times it (about 3.16 units).
	/// </summary>
	public int distance = 1;
	public AudioClip a_Ok;
	public AudioClip a_Wrong;
	public GameObject Runner_Concurrent_01;
	public GameObject Runner_Concurrent_02;
	public float Move_Speed_Concurrent = 0.1f;
	public Vector3 delta;
    private Vector3 lastPos;
	public GameObject G_anneaux;
	public float Distance_Entre_Player_Et_Cercle;
	/// <summary>
	/// Score of the latest hit, from 0 to 100. Each hit adds it to
	/// Pourcentage_Vitesse_Max_Avant_Saut.
	/// </summary>
	public float Pourcentage_Precision;
	public bool StartTimer;
	public float Timer;
	public GameObject obj_Timer;
	public bool b_Lose_Timer;
	public float Lose_Timer;
	/// <summary>
	/// Average hit score over the level, for example 800 summed over 10 circles gives 80. Below 50
	/// the jump uses one of three fixed short lengths.
	/// </summary>
	public float Precision_Globale;
	public float precision_Addition;
	public GameObject obj_Precision;
	/// <summary>
	/// Divisor used when averaging into Precision_Globale, both in Update and in Resultat.
	/// </summary>
	public int nombre_De_Pastille_Dans_Le_Niveau;
	/// <summary>
	/// Cleared to zeros by each Init_Essai.
	/// </summary>
	public int[] arr = new int[43];
	public int array_en_cours;
	public bool b_Offset_Final_Course;
	public float Pourcentage_Vitesse_Max_Avant_Saut;
	/// <summary>
	/// Jump phase. It is "Monte" while rising to y 0.7, "Descente" while falling back to y
	/// -0.5915797, then "Fin". Init_Essai resets it to "Monte".
	/// </summary>
	public string Saut_monte = "Monte";
	public GameObject obj_Score;
	public float longueur_Saut;
	public bool CheckSaut;
	/// <summary>
	/// Scale for the Planche penalty, which works out to gap*100/Distance_Planche*3*0.01. With 40,
	/// a gap of 4 units costs 0.3 m.
	/// </summary>
	public int Distance_Planche = 40;
	public GameObject obj_Planche;
	public GameObject obj_Planche_01;
	public GameObject obj_Planche_02;
	public GameObject obj_Planche_03;
	public float Distance_Entre_Player_Et_Planche;
	/// <summary>
	/// Metres taken off the jump for the gap to obj_Planche. A value under 0.005 that is not
	/// negative snaps to 0 and plays the obj_Texte_Parfait animation.
	/// </summary>
	public float Planche;
	public GameObject obj_Planche_Texte_Mordre;
	/// <summary>
	/// Lets Afficher_Longueur_Saut capture the length. It is cleared after a capture under 50%
	/// precision, and Init_Essai and Init_Saut set it again.
	/// </summary>
	public bool b_Resultat_Mini = true;
	/// <summary>
	/// Jump length at 100% precision before the Planche penalty. The total is 9.5*P/100 - Planche,
	/// so P = 80 with Planche = 0.3 gives 7.3 m.
	/// </summary>
	public float Distance_Max_Possible_Du_Saut = 9.5f;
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
	/// Attempt counter starting at 1. DebutCourse increments it when an attempt starts, so after
	/// the first jump it reads 2. Attempts one to three are stored when it is 2, 3 and 4, and a
	/// click at 4 moves it to 5.
	/// </summary>
	public int Essai = 1;
	public GameObject Info_Pendant_Epreuve_01;
	public GameObject Info_Apres_Epreuve_01;
	public GameObject Info_Apres_Epreuve_02;
	public GameObject obj_Distance_Planche;
	public GameObject obj_Precision_Saut;
	public GameObject obj_PatilleRestantes;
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
	public int ran_Min_Saut;
	public float longueur_Saut_01;
	/// <summary>
	/// Three values per attempt: Planche penalty, rounded precision and length, with length 0 when
	/// Mordu. They sit at indices 0–2, 3–5 and 6–8, and index 9 receives the best length after the
	/// third attempt.
	/// </summary>
	public float[] arr_resultat = {0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f};
	public GameObject obj_Texte_Parfait;
	public GameObject obj_Intro_Qualif;
	public GameObject obj_Intro_Best_Score;
	public bool b_Mode_Pause;
	public bool WaitStartTime;
	/// <summary>
	/// Rises toward CombienDeTempsAvantLeDepart at one unit per second while WaitStartTime is set.
	/// DebutCourse resets it to 0.
	/// </summary>
	public float TimeBeforeStart;
	public float CombienDeTempsAvantLeDepart = 0.5f;
	public GameObject obj_Pause;
	/// <summary>
	/// Gate for the click between attempts. A click that starts an attempt clears it, and the
	/// landing sets it again, so one click advances only one step.
	/// </summary>
	public bool ResterSurEssai = true;
	public float curDistance;
	public GameObject obj_Ambiance_Spectateur;
	public float tcheck;
	public GameObject obj_Foule_Reaction;
	public bool oneTimeAudio = true;
	public GameObject obj_audio_Starter;
	public float Chrono;
	public float Conversion_Chrono;
	public float MeilleursTempsPossibleSiCentpourCent = 10f;
	public GameObject rail_01;
	public GameObject rail_02;
	/// <summary>
	/// Set by FindClosestEnemy once the runner reaches obj_Planche. From then on Update stops
	/// moving the rivals.
	/// </summary>
	public bool DesynchroConcurrentsDuPlayer;
	public bool b_Timer_Fin_Course;
	public float Timer_Fin_Course;
	public bool Tutorial;
	/// <summary>
	/// Tutorial only: the number of good short-circle taps left. At 0, Update ends the tutorial.
	/// </summary>
	public int Compteur_Bon_Clic = 5;
	/// <summary>
	/// Tutorial step. 0 means before the panel, 1 is its one-second lock, 2 is waiting for the
	/// dismiss click, and 3 means done.
	/// </summary>
	public int Phase_Tuto;
	public float D_finale_P_C1;
	public float D_finale_P_C2;
	public GameObject Tuto_01;
	public float timer_Tuto;
	public GameObject obj_MiniGame_01;
	public GameObject obj_MiniGame_02;
	public GameObject obj_MiniGame_03;
	public GameObject obj_MiniGame_04;
	public string nom_anim_01;
	public string nom_anim_02;
	/// <summary>
	/// Consecutive-hit streak for challenges 1, 7 and 8, reset after three hits or, for 1 and 8, by
	/// a miss.
	/// </summary>
	public int CompteurItem;
	public GameObject obj_Whoosh;
	public GameObject Phase2_Fond;
	public GameObject G_Bouton;
	public GameObject Gouter;
	public GameObject a_Velo;
	public float difference;
	/// <summary>
	/// Items earned in the run, saved as CompteurItemEnCours by Fin_De_La_Course.
	/// </summary>
	public int CompteurTotalItem;
	public string nom_anim_Lapin_01 = "Lapin_01";
	public string nom_anim_Lapin_02 = "Lapin_02";
	public string nom_anim_Lapin_03 = "Lapin_03";
	public string nom_anim_Lapin_04 = "Lapin_04";
	public string nom_anim_Lapin_05 = "Lapin_05";
	public GameObject lapin;
	/// <summary>
	/// Becomes 0.5 once a circle named Offset_Boost comes in range. From then on, each hit slows
	/// the rivals by that much more.
	/// </summary>
	public float Offset_Boost;
	/// <summary>
	/// Gate for the circle and jump input. It opens near the end of the countdown and is closed by
	/// Init_Essai, the ending paths and the tutorial finish.
	/// </summary>
	public bool CommandeActive;
	/// <summary>
	/// Makes the finish handling in FindClosestEnemy happen once. Nothing in this class sets it
	/// back.
	/// </summary>
	public bool unFoisSeulement = true;
	public GameObject obj_Chiffre_Dixaine_Seconde;
	public GameObject obj_Chiffre_Metre;
	public GameObject obj_Chiffre_Dixieme;
	public GameObject obj_Chiffre_Centieme;
	public GameObject fuite_Eau;
	public GameObject Balai_01;
	public GameObject Balai_02;
	public GameObject a_fuite;
	public GameObject a_Stop_fuite;
	public GameObject obj_Terre;
	public GameObject obj_Chocolat;
	public GameObject obj_Pomme;
	public GameObject obj_Next;
	public GameObject rep_Chocolat;
	public GameObject rep_Pomme;
	public bool timer_Chocolat_Pomme = false;
	public float T_Choco_Pomme;
	public bool Next_Step_Choco_Pomme = false;
	public string Pomme_Ou_Chocolat;
	public GameObject Lumiere_01;
	public GameObject Lumiere_02;
	public GameObject Lumiere_03;
	public GameObject a_lumiere;
	
	
	/// <summary>
	/// Coroutine run by Unity at start. It stores the challenge number. After 0.02 s it fills the
	/// qualification intro texts when Epreuve_En_Cours is Qualif_Course, showing n.c when the saved
	/// best score is 0. Then, 6.7 s later, it plays the audio on the object named Whoosh, and after
	/// 0.3 s more it sends Music_Defi to Music_Zen. Both objects are looked up by name and must
	/// exist.
	/// </summary>
	IEnumerator Start () {
		
		PlayerPrefs.SetInt("NumeroDuDefiEnCours",NumeroDuDefiEnCours);
		
		yield return new WaitForSeconds(0.02f);
		
		if(PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Course"){
			if(obj_Intro_Qualif)
				obj_Intro_Qualif.SendMessage("New_Text",PlayerPrefs.GetFloat("Temps_Qualif_Course_Qualif").ToString()+" m");
			if(PlayerPrefs.GetFloat("Best_Score_Course") != 0){
				if(obj_Intro_Best_Score)
					obj_Intro_Best_Score.SendMessage("New_Text",PlayerPrefs.GetFloat("Best_Score_Course").ToString()+" m");
			}else
				if(obj_Intro_Best_Score)
					obj_Intro_Best_Score.SendMessage("New_Text","n.c");
		}
		
	
		yield return new WaitForSeconds(6.7f);
		
		GameObject temp = GameObject.Find("Whoosh");
		temp.audio.Play();
		
		yield return new WaitForSeconds(0.3f);

		GameObject obj_Music = GameObject.Find("Music_Zen");
		obj_Music.SendMessage("Music_Defi");
		
	}
	
	
	
	
	
	
		///////////////////////////////////////////////
	////////////Fonction debut de course///////////
		///////////////////////////////////////////////	
	public void DebutCourse(){
		
		if(Essai == 1){
			// Integer Random.Range excludes its upper bound, so this yields 0, 1 or 2. This local
			// hides the field named ran.
			int ran = UnityEngine.Random.Range(0,3);
			if(ran==0){
				Cercle_01 = Cercle_02;
				Fleche_Rouge = Fleche_Rouge_01;
				obj_Planche = obj_Planche_01;
			}
			
			if(ran==1){
				Cercle_01 = Cercle_03;
				Fleche_Rouge = Fleche_Rouge_02;
				obj_Planche = obj_Planche_02;
			}
			
			if(ran==2){
				Cercle_01 = Cercle_04;
				Fleche_Rouge = Fleche_Rouge_03;
				obj_Planche = obj_Planche_03;
			}
		}
		
		
		TimeBeforeStart = 0;
		
		if(obj_audio_Starter)
			obj_audio_Starter.SendMessage("PlayASound");
		
		Demarrer_Epreuve = true;
		WaitStartTime = true;
		Essai += 1;
		
	}
	
	
		///////////////////////////////////////////////
	////////////         Pause                ///////////
		///////////////////////////////////////////////
	public void PauseMode(){
		if (b_Mode_Pause)
			b_Mode_Pause = false;
		else
			b_Mode_Pause = true;
	}

	
	
	
	
		///////////////////////////////////////////////
	////////////         Update                    ///////////
		///////////////////////////////////////////////
	void Update () {
		if (WaitStartTime && Tutorial){
			// At 90% of the countdown the tutorial panel appears, the game pauses and the Starter
			// audio is paused. Moving Phase_Tuto to 1 stops this from repeating.
			if(Tutorial && TimeBeforeStart >= (CombienDeTempsAvantLeDepart * 0.9f) && Phase_Tuto == 0){
				Tuto_01.renderer.enabled = true;
				PauseMode();
				
				GameObject temp = GameObject.Find("Starter");
				temp.audio.Pause();
				
				
				Info_Avant_Epreuve_01.SendMessage("Start_Moving");
				
				Phase_Tuto = 1;
			}
			
			if(Phase_Tuto == 1){
				// This timer keeps counting while paused, so the panel can be dismissed after one
				// second.
				timer_Tuto += Time.deltaTime;
				if(timer_Tuto >= 1){
					Phase_Tuto = 2;
				}
			}
			
			// The dismiss click shows the counters, hides the panel, unpauses and resumes the
			// Starter audio, which lets the countdown continue.
			if (Input.GetMouseButtonDown(0) && Phase_Tuto == 2) {
				
				obj_Precision.renderer.enabled = true;
				obj_PatilleRestantes.renderer.enabled = true;
				Tuto_01.renderer.enabled = false;
				PauseMode();
				Info_Avant_Epreuve_01.SendMessage("Back");
				
				GameObject temp = GameObject.Find("Starter");
				temp.audio.Play();
				
				Phase_Tuto = 3;
			}
			
		}
		
		
		
		if(!b_Mode_Pause){
			// Armed by FindClosestEnemy when the runner passes obj_Planche. One second later the
			// race is ranked and closed.
			if(b_Timer_Fin_Course){
				Timer_Fin_Course += Time.deltaTime;
				if(Timer_Fin_Course > 1){
					Precision_Globale = (Pourcentage_Vitesse_Max_Avant_Saut / nombre_De_Pastille_Dans_Le_Niveau);
					PlayerPrefs.SetFloat("Precision_Globale_Course_En_Cours",Precision_Globale);
					if(Runner_Concurrent_01)
					{
						// A positive value means the player is ahead of that rival along x.
						// Without Runner_Concurrent_01 both keep their previous values (0 at
						// first), which ranks the player Deuxieme.
						D_finale_P_C1 = (Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x);
						D_finale_P_C2 = (Coureur.transform.position.x - Runner_Concurrent_02.transform.position.x);
					}
					
					PlayerPrefs.SetFloat("Distance_Player_Ordi_01_En_Cours",D_finale_P_C1);
					PlayerPrefs.SetFloat("Distance_Player_Ordi_02_En_Cours",D_finale_P_C2);
					
					
					// Premier only when ahead of both rivals and Troisieme only when behind both.
					// Any other case, a tie included, is Deuxieme.
					if(D_finale_P_C1 > 0 && D_finale_P_C2 > 0){
						PlayerPrefs.SetString("Resultat","Premier");
					}else if(D_finale_P_C1 < 0 && D_finale_P_C2 < 0){
						PlayerPrefs.SetString("Resultat","Troisieme");
					}else{
						PlayerPrefs.SetString("Resultat","Deuxieme");
					}
					Fin_De_La_Course();
					b_Timer_Fin_Course = false;
				}
			}
				if(WaitStartTime){
						// MoveTowards clamps at its target, so the exact equality test further
						// down becomes true on the frame the countdown ends.
						TimeBeforeStart = Mathf.MoveTowards(TimeBeforeStart,CombienDeTempsAvantLeDepart,Time.deltaTime);
						
						// From halfway through the countdown, the rivals receive Depart_Course on
						// every frame until it ends.
						if(TimeBeforeStart >= (CombienDeTempsAvantLeDepart * 0.5f)){
							if(Runner_Concurrent_01)
									Runner_Concurrent_01.SendMessage("Depart_Course");
							if(Runner_Concurrent_02)
								Runner_Concurrent_02.SendMessage("Depart_Course");
						}
						
						// Input opens one second before the end. With the default 0.5 s countdown
						// the threshold is negative, so it opens on the first frame.
						if(TimeBeforeStart >= CombienDeTempsAvantLeDepart - 1){
							CommandeActive = true;
						}
						
						// End of countdown: the player starts moving and the rivals get their
						// running animations.
						if(TimeBeforeStart == CombienDeTempsAvantLeDepart){
							WaitStartTime = false;
							Move = true;
							if(Runner_Concurrent_01)
								Runner_Concurrent_01.SendMessage("Anim_Run_Saut");
							if(Runner_Concurrent_02)
								Runner_Concurrent_02.SendMessage("Anim_run_Concurrent_2");
						}
				}
			
				// No attempt is running, so only clicks between attempts and the Pomme/Chocolat
				// step are handled here.
				if(!Demarrer_Epreuve){
					CommandeActive = false;
					
						//chocolat pomme
					if(timer_Chocolat_Pomme){
						T_Choco_Pomme += Time.deltaTime;
						if(T_Choco_Pomme > 1.5f){
							timer_Chocolat_Pomme = false;
							Next_Step_Choco_Pomme = true;
						}
					}
					
					if (Input.GetMouseButtonDown(0) && Next_Step_Choco_Pomme){
						Fin_Mini_Game_4();
						Next_Step_Choco_Pomme = false;
					}
					
					// First attempt: the click counts only once Phase2_Fond sits at local y -7.4.
					// Then the intro panels go back.
					if (Input.GetMouseButtonDown(0) && Essai == 1 && ResterSurEssai) {
						if(Phase2_Fond.transform.localPosition.y == -7.4f){
						Info_Avant_Epreuve_01.SendMessage("Back");
						
						if(Info_Avant_Epreuve_02)
							Info_Avant_Epreuve_02.SendMessage("Back");
						
						if(Info_Pendant_Epreuve_01)
							Info_Pendant_Epreuve_01.SendMessage("Start_Moving");
						
						// Challenge 3 has no race. It raises G_Bouton and moves Gouter in instead
						// of starting a countdown.
						if(NumeroDuDefiEnCours == 3){
							Vector3 posBouton = G_Bouton.transform.localPosition;
							posBouton.y = 0;
							G_Bouton.transform.localPosition = posBouton;
							Gouter.SendMessage("Start_Moving");									
						}else{
							DebutCourse();							
							// Challenges 4, 6, 9 and 10 send debut to obj_Terre and play a_Velo.
							// Challenge 5 plays the a_fuite sound.
							if(NumeroDuDefiEnCours == 4 || NumeroDuDefiEnCours == 10 || NumeroDuDefiEnCours == 6 || NumeroDuDefiEnCours == 9){
								obj_Terre.SendMessage("debut");
								if(a_Velo)									
									a_Velo.audio.Play();									
							}
							if(NumeroDuDefiEnCours == 5)									
								a_fuite.audio.Play();
							
						}
						ResterSurEssai = false;

						
						
					}
					}else if (Input.GetMouseButtonDown(0) && Essai == 2 && ResterSurEssai) {
						ResterSurEssai = false;
						Info_Avant_Epreuve_01.SendMessage("Back");
						
						if(Info_Avant_Epreuve_02)
							Info_Avant_Epreuve_02.SendMessage("Back");
						Init_Essai();
						DebutCourse();
					}else if (Input.GetMouseButtonDown(0) && Essai == 3 && ResterSurEssai) {
						ResterSurEssai = false;
						Info_Avant_Epreuve_01.SendMessage("Back");
						
						if(Info_Avant_Epreuve_02)
							Info_Avant_Epreuve_02.SendMessage("Back");
						Init_Essai();
						DebutCourse();
					}else if (Input.GetMouseButtonDown(0) && Essai == 4 && ResterSurEssai) {
						
						
						GameObject resultplanche = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Resultat_Epreuve_Saut",typeof(GameObject)));
						GameObject Hub_Course = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Fin_De_Partie",typeof(GameObject)));
						
						Info_Apres_Epreuve_01.SendMessage("Back");
						
						if(Info_Apres_Epreuve_02)
							Info_Apres_Epreuve_02.SendMessage("Back");
						
						if(Info_Pendant_Epreuve_01)
							Info_Pendant_Epreuve_01.SendMessage("Back");
						
						Info_Avant_Epreuve_01.SendMessage("Back");
						
					 	if(obj_Pause){
							Vector3 posPause = obj_Pause.transform.localPosition;
							posPause.y = 200;
							obj_Pause.transform.localPosition = posPause;
						}
					 	if(obj_Ambiance_Spectateur)
							obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
						
						Essai++;

					}
				}
				else{
					// RemoveSpeed arms this. After 0.4 s it clears so the a_Wrong sound can play
					// again.
					if(b_Lose_Timer){
						Lose_Timer += Time.deltaTime;
						if(Lose_Timer > 0.4f){
							Lose_Timer = 0;
							b_Lose_Timer = false;
						}
					}
					
					if(Fin_Epreuve) {
					// Once the jump starts, the runner slows to 0 at 10 units per second each
					// second.
					Move_Speed = Mathf.MoveTowards(Move_Speed,0,10*Time.deltaTime);
					
				
					
					// One-time jump setup: the strip keeps scrolling, and below 50% precision one
					// of three fixed short lengths is picked at random.
					if(Fin_Epreuve_One)	{
						b_arret_Sable = true;
						Fin_Epreuve_One = false;
						
						if(Precision_Globale < 50){
						ran_Min_Saut = UnityEngine.Random.Range(0,3);
						if(ran_Min_Saut == 0){
							longueur_Saut_01 = 2.746f;
						}
						if(ran_Min_Saut == 1){
							longueur_Saut_01 = 2.639f;
						}
						if(ran_Min_Saut == 2){
							longueur_Saut_01 = 2.143f;
						}
					}
					Mire.SendMessage("FadeOut");
					G_anneaux.SendMessage("FadeOut");
					
					if(Fleche_Rouge)
						Fleche_Rouge.SendMessage("FadeOut");	
					
					if(obj_Foule_Reaction)
						obj_Foule_Reaction.SendMessage("Happy");
					
					
					
					}
					
					// Rising speed is 0.75 + 1.5*(1 - P/100) per second, for example 1.05 at 80%.
					if(Saut_monte == "Monte"){
						Vector3 posMonte = Coureur.transform.localPosition;
						posMonte.y = Mathf.MoveTowards(Coureur.transform.localPosition.y,0.7f,(0.75f + 1.5f * (1 - (Precision_Globale / 100)))*Time.deltaTime);
						Coureur.transform.localPosition = posMonte;
						
						if(Precision_Globale < 50){
							// (0.5915797 + y)/1.2915797 is the share of the climb from ground
							// (-0.5915797) to peak (0.7), so the counter reaches half the length
							// at the peak. At 80% with Planche 0.3 the full length is 7.3, halfway
							// up shows about 1.83, and the peak shows 3.65.
							Longueur_Monte = (0.5915797f + Coureur.transform.localPosition.y) / 1.2915797f * 0.5f * longueur_Saut_01;
						}else{
						Longueur_Monte = (0.5915797f + Coureur.transform.localPosition.y) / 1.2915797f * 0.5f * (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut * (1 - (Precision_Globale / 100))) - Planche);
						}
						
						// The three digit displays show metres, tenths and hundredths of the
						// running length.
						Gestion_Obj_DistanceSuat(Longueur_Monte);	
						Gestion_Obj_DistanceSuat2(Longueur_Monte);
						Gestion_Obj_DistanceSuat3(Longueur_Monte);
						
						
						
						// MoveTowards lands exactly on 0.7, so this equality switches to the
						// descent.
						if(Coureur.transform.localPosition.y == 0.7f){
							phase_Anim_Saut = 5;
							Saut_monte = "Descente";
						}
						
					}else if(Saut_monte == "Descente"){
						Vector3 posDescente = Coureur.transform.localPosition;
						// Falling speed is 1.5 + 2*(1 - P/100) per second, for example 1.9 at 80%.
						posDescente.y = Mathf.MoveTowards(Coureur.transform.localPosition.y,-0.5915797f,(1.5f + 2 * (1 - (Precision_Globale / 100)))*Time.deltaTime);
						Coureur.transform.localPosition = posDescente;
						
						if(Precision_Globale < 50){
							Longueur_Descente = longueur_Saut_01 - (0.5915797f + Coureur.transform.localPosition.y) / 1.2915797f * 0.5f * longueur_Saut_01;
						}else{
						// Counts the second half: the full length minus half of it scaled by the
						// remaining height, reaching the full length at ground level.
						Longueur_Descente = (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut * (1 - (Precision_Globale / 100))) - Planche) - (0.5915797f + Coureur.transform.localPosition.y) / 1.2915797f * 0.5f * (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut * (1 - (Precision_Globale / 100))) - Planche);
						}
						
						Gestion_Obj_DistanceSuat(Longueur_Descente);	
						Gestion_Obj_DistanceSuat2(Longueur_Descente);
						Gestion_Obj_DistanceSuat3(Longueur_Descente);
						
						// Landing: stop the scroll, end the attempt, recompute the length at
						// ground level, then show and store the results.
						if(Coureur.transform.localPosition.y==-0.5915797f){

							b_arret_Sable = false;
							phase_Anim_Saut = 10;
							Saut_monte = "Fin";
							Demarrer_Epreuve = false;
							Info_Avant_Epreuve_01.SendMessage("Start_Moving");
							
							if(Precision_Globale < 50){
							Longueur_Descente = longueur_Saut_01 - (0.5915797f + Coureur.transform.localPosition.y) / 1.2915797f * 0.5f * longueur_Saut_01;
							}else{
							Longueur_Descente = (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut * (1 - (Precision_Globale / 100))) - Planche) - (0.5915797f + Coureur.transform.localPosition.y) / 1.2915797f * 0.5f * (Distance_Max_Possible_Du_Saut - (Distance_Max_Possible_Du_Saut * (1 - (Precision_Globale / 100))) - Planche);
							}
							Gestion_Obj_DistanceSuat(Longueur_Descente);	
							Gestion_Obj_DistanceSuat2(Longueur_Descente);
							Gestion_Obj_DistanceSuat3(Longueur_Descente);
							
								ResterSurEssai = true;
							Afficher_Longueur_Saut();
							EnregistrementDesSauts();
						}
					}
					
				}
					// Rivals move at their shared speed plus 0.25 and plus 0.05, so
					// Runner_Concurrent_01 is the faster one. They follow the player only until
					// obj_Planche is reached.
					if(Move){
					Vector3 posCoureur = Coureur.transform.position;
					posCoureur.x = Coureur.transform.position.x + Move_Speed * Time.deltaTime;
					Coureur.transform.position = posCoureur;
					if(Runner_Concurrent_01 && Runner_Concurrent_02 && !DesynchroConcurrentsDuPlayer){
						Vector3 posConcurrent_01 = Runner_Concurrent_01.transform.position;
						posConcurrent_01.x = Runner_Concurrent_01.transform.position.x + (Move_Speed_Concurrent + 0.25f) * Time.deltaTime;
						Runner_Concurrent_01.transform.position = posConcurrent_01;
						Vector3 posConcurrent_02 = Runner_Concurrent_02.transform.position;
						posConcurrent_02.x = Runner_Concurrent_02.transform.position.x + (Move_Speed_Concurrent + 0.05f) * Time.deltaTime;
						Runner_Concurrent_02.transform.position = posConcurrent_02;
					}
					
				}
		
				// The strip moves left at Cercle_Speed. In the tutorial, once it passes x -40, the
				// circles are reset and the strip wraps to x 8.9 for another pass.
				if(b_arret_Sable){
					if(Cercle_01){
					Vector3 posCercle = Cercle_01.transform.position;
					posCercle.x = Cercle_01.transform.position.x - Cercle_Speed * Time.deltaTime;
					Cercle_01.transform.position = posCercle;
					if(Tutorial)
						if(Cercle_01.transform.position.x < -40){
							Init_Bille_Tuto();
							Vector3 posCercleTuto = Cercle_01.transform.position;
							posCercleTuto.x = 8.9f;
							Cercle_01.transform.position = posCercleTuto;
						}
					}
				}
				
				
			
				
				// Must run before the input checks, because it refreshes position and
				// Cercle_En_Cours and applies the penalties for missed circles.
				FindClosestEnemy();
				
				
				// Input is checked in order so one press is scored once: short-circle tap,
				// long-circle press, hold, release, and otherwise a miss. When CheckSaut is set,
				// the jump click below takes over instead.
				if(!CheckSaut && CommandeActive){
					
				// Short circle: a press within 2 units of the current circle when it is neither a
				// long circle nor already scored.
				if (Cercle_En_Cours != null
						&& ((     (Input.GetKeyDown("y") 
					       && Cercle_En_Cours.tag != "rond_Valide"
					       && Cercle_En_Cours.tag != "rond_Avant_Long"
						   && Cercle_En_Cours.tag != "rong_Long_En_Cours"
						   && Cercle_En_Cours.tag != "rond_Long_En_Cours_Touch"
						   && Cercle_En_Cours.tag != "rond_Valide_Long"
						   && Cercle_En_Cours.tag != "rond_Avant_Long") 
					       || Input.GetMouseButtonDown(0))
					       )
						&& Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 2
						    && Cercle_En_Cours.tag != "rond_Valide"
							&& Cercle_En_Cours.tag != "rond_Long_En_Cours_Touch"
							&& Cercle_En_Cours.tag != "rond_Valide_Long"
							&& Cercle_En_Cours.tag != "rond_Avant_Long"
							&& Cercle_En_Cours.tag != "rong_Long_En_Cours"
						   && Cercle_En_Cours.tag != "rond_Avant_Long"
						)
						{
							
							G_anneaux.SendMessage("Scale");
							Cercle_En_Cours.tag = "rond_Valide";
							// The score is 100 - 50*|offset|, so an offset of 0.5 units either
							// side gives 75 and 2 units gives 0. A score of 90 or more counts as
							// perfect and becomes 100.
							Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x;
								if(Distance_Entre_Player_Et_Cercle <= 0){																						  ////////Score detail///
									Pourcentage_Precision = 100 + ((Distance_Entre_Player_Et_Cercle*100)/2);
								}else{
									Pourcentage_Precision = 100 - ((Distance_Entre_Player_Et_Cercle*100)/2);
								}
							  	if(Pourcentage_Precision >= 90)
								{
									obj_Texte_Parfait.SendMessage("Sprite_Parfait");
									Pourcentage_Precision = 100;
								}
								
								
							
							AddSpeed(Pourcentage_Precision);
							
							if(Tutorial){
								Compteur_Bon_Clic --;
								obj_Precision.SendMessage("New_Text",Compteur_Bon_Clic.ToString());

							}
							Pourcentage_Vitesse_Max_Avant_Saut = Pourcentage_Vitesse_Max_Avant_Saut + Pourcentage_Precision;
						}
							
				
				else if (Cercle_En_Cours != null
						&& ((Input.GetKeyDown("y") 
					       && Cercle_En_Cours.tag != "rond_Valide"
						   && Cercle_En_Cours.tag == "rong_Long_En_Cours")
							|| Input.GetMouseButtonDown(0)
					       	)
						&& Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 10
						    && Cercle_En_Cours.tag != "rond_Valide"
							&& Cercle_En_Cours.tag == "rong_Long_En_Cours"
						   	)
						{
							if(!audio.isPlaying)
								audio.PlayOneShot(a_Ok);
							
							G_anneaux.SendMessage("Scale");
							Cercle_En_Cours.SendMessage("Change_Color_Red_Long");
							Cercle_En_Cours.tag = "rond_Long_En_Cours_Touch";
						}		
				else if(Cercle_En_Cours != null && Input.GetMouseButton(0) && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch")
					{
							tcheck += Time.deltaTime;	
					}										
				else if (Cercle_En_Cours != null
						&& ((     (Input.GetKeyUp("y") 
					       && Cercle_En_Cours.tag != "rond_Valide")
						   && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch")
						   || Input.GetMouseButtonUp(0)
					      	 )
						&& Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 6
						    && Cercle_En_Cours.tag != "rond_Valide"
							&& Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch")
						{
							G_anneaux.SendMessage("Scale");
							Cercle_En_Cours.tag = "rond_Valide_Long";
							if(tcheck <= 0.5f)
							{
								Pourcentage_Precision = (tcheck * 100)/0.5f;
							}
							else
							{
								obj_Texte_Parfait.SendMessage("Sprite_Parfait");
								Pourcentage_Precision = 100;
							}
							
							AddSpeed(Pourcentage_Precision);
							
							Pourcentage_Vitesse_Max_Avant_Saut = Pourcentage_Vitesse_Max_Avant_Saut + Pourcentage_Precision;
							if(obj_Precision)
							obj_Precision.SendMessage("New_Text",(Mathf.Round(Pourcentage_Precision).ToString()+ "%"));
							// Reset so the next long circle starts counting from zero.
							tcheck = 0;
							Cercle_En_Cours.SendMessage("FadeOut");
						}else if(Cercle_En_Cours != null
							&& (Input.GetKeyDown("y") || Input.GetMouseButtonDown(0)))
					{
						G_anneaux.SendMessage("Scale");
						RemoveSpeed();
						Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x;
					}

					
				}	
				
				
				// Jump click: the gap to obj_Planche sets Planche to gap*0.075 m, so 4 units gives
				// 0.3 m. Fin_Epreuve then drives the jump from the next frame.
				if (Input.GetMouseButtonDown(0) && CheckSaut && CommandeActive && !Fin_Epreuve){
					G_anneaux.SendMessage("Scale");
					if(!audio.isPlaying && !Fin_Epreuve)
						audio.PlayOneShot(a_Ok);
					Planche = (Distance_Entre_Player_Et_Planche*100)/Distance_Planche;
					Planche = 3 * Planche * 0.01f;
					if(Planche < 0.005f && Planche >= 0){
						obj_Texte_Parfait.animation.Play();
						Planche = 0;
					}
					
					Fin_Epreuve = true;
				}
				
			}//end if demarrer epreuve
			
			
			
		}//b_mode_pause

		// Tutorial end after the last good tap. It runs outside the pause check and clears
		// CommandeActive, so it does not repeat on the next frame.
		if(Compteur_Bon_Clic == 0 && CommandeActive && Tutorial){
			obj_Precision.renderer.enabled = false;
			obj_PatilleRestantes.renderer.enabled = false;
			PauseMode();
			CommandeActive = false;
			Fade_Pastille();
			GameObject Tuto_Fin = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Tuto_Fin",typeof(GameObject)));
			Info_Pendant_Epreuve_01.SendMessage("Back");					
			Vector3 posPauseTuto = obj_Pause.transform.localPosition;
			posPauseTuto.y = 200;
			obj_Pause.transform.localPosition = posPauseTuto;
			if(obj_Ambiance_Spectateur)
				obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);			
		}
		
			
	} //end Update
	
	
	
	
	
	
	//----------------------------------------------
	public void Init_Saut(){
		b_Resultat_Mini = true;
		b_arret_Sable = false;
	}
	
	
	/// <summary>
	/// Called on landing, with Essai already advanced. It captures the length, shows the Planche
	/// penalty, precision and length, and stores them in arr_resultat for this attempt. A Mordu
	/// jump shows Mordu and stores 0. After the third attempt, index 9 keeps the best of the three
	/// lengths.
	/// </summary>
	public void Afficher_Longueur_Saut(){
		// The length is taken only while b_Resultat_Mini is set. Under 50% precision the flag is
		// also cleared.
		if(Precision_Globale < 50 && b_Resultat_Mini){
		longueur_Saut = Longueur_Descente;
		b_Resultat_Mini = false;
		}else if(b_Resultat_Mini){
			longueur_Saut = Longueur_Descente;
		}
		Info_Apres_Epreuve_01.SendMessage("Start_Moving");
		Info_Apres_Epreuve_02.SendMessage("Start_Moving");
		
		
		
		float buffer;
		buffer = 0;
		// Rounded to hundredths, so 0.316 becomes 0.32.
		buffer = Mathf.Round(Planche * 100) / 100;	
		obj_Distance_Planche.SendMessage("New_Text",(buffer.ToString() + "m"));
		if(Essai == 2)
			arr_resultat[0] = buffer;
		if(Essai == 3)
			arr_resultat[3] = buffer;
		if(Essai == 4)
			arr_resultat[6] = buffer;
		
		obj_Precision_Saut.SendMessage("New_Text",(Mathf.Round(Precision_Globale).ToString() + "%"));
		if(Essai == 2)
			arr_resultat[1] = Mathf.Round(Precision_Globale);
		if(Essai == 3)
			arr_resultat[4] = Mathf.Round(Precision_Globale);
		if(Essai == 4)
			arr_resultat[7] = Mathf.Round(Precision_Globale);
		
		buffer = Mathf.Round(longueur_Saut * 100) / 100;
		if(!b_mordue){
			if(Essai == 2){
				obj_Longueur_Saut_essai_01.SendMessage("New_Text",(buffer.ToString() + "m"));
				arr_resultat[2] = Mathf.Round(longueur_Saut * 100)/ 100;
			}
			if(Essai == 3){
				obj_Longueur_Saut_essai_02.SendMessage("New_Text",(buffer.ToString() + "m"));
				arr_resultat[5] = Mathf.Round(longueur_Saut * 100)/ 100;
			}
			if(Essai == 4){
				obj_Longueur_Saut_essai_03.SendMessage("New_Text",(buffer.ToString() + "m"));
				arr_resultat[8] = Mathf.Round(longueur_Saut * 100)/ 100;
			}
			ResterSurEssai = true;
		}else{
			if(Essai == 2){
				obj_Longueur_Saut_essai_01.SendMessage("New_Text","Mordu");
				arr_resultat[2] = 0;
			}
			if(Essai == 3){
				obj_Longueur_Saut_essai_02.SendMessage("New_Text","Mordu");
				arr_resultat[5] = 0;
			}
			if(Essai == 4){
				obj_Longueur_Saut_essai_03.SendMessage("New_Text","Mordu");
				arr_resultat[8] = 0;
			}
			ResterSurEssai = true;
			
		}
		
		// Best of three by pairwise comparison. Mordu attempts count as 0.
		if(Essai == 4){
			float temp;
			temp = 0;
			if(arr_resultat[2] > arr_resultat[5]){
				temp = arr_resultat[2];
			}else{
				temp = arr_resultat[5];
			}
			
			if(temp > arr_resultat[8]){
				temp = temp;
			}else{
				temp = arr_resultat[8];
			}
			arr_resultat[9] = temp;
			
			
		}
		
		
	}
	
	
	//Fonction pour ajouter une vitesse au joueur
	public IEnumerator  Coureur_Sort_Starting_Block() {
		
			float clic_precision;
			clic_precision = this.Coureur.transform.position.x;
			clic_precision += 0.5f;
	
			Vector3 posDepart = this.Coureur.transform.position;
			posDepart.x = clic_precision;
			this.Coureur.transform.position = posDepart;
			yield return new WaitForSeconds(0.2f);
			
			clic_precision = this.Coureur.transform.position.x;
			clic_precision += 0.5f;
	
			posDepart = this.Coureur.transform.position;
			posDepart.x = clic_precision;
			this.Coureur.transform.position = posDepart;
	}
	
	
	/// <summary>
	/// Hit handler. It plays a_Ok unless a sound is already playing. If Cercle_Speed is above 12 it
	/// caps it at 12; otherwise it slows the rivals according to the player's lead over
	/// Runner_Concurrent_01. Finally it triggers the challenge's reward.
	/// </summary>
	public void AddSpeed(float clic_precision){
		if(!audio.isPlaying)
			audio.PlayOneShot(a_Ok);
		if(Cercle_Speed > 12){
			Cercle_Speed = 12;
		}else if(Cercle_Speed <= 12){
			
			if (Runner_Concurrent_01){
				difference = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
			}
			// A lead under 2.5 units costs the rivals 0.02 plus Offset_Boost per hit, a lead of 0
			// or less costs 0.05 plus Offset_Boost, and 2.5 or more leaves them unchanged. Without
			// Runner_Concurrent_01, difference keeps its last value.
			if(difference < 2.5f && difference > 0){
				Move_Speed_Concurrent = Move_Speed_Concurrent - 0.02f - Offset_Boost;			
			}else if(difference <= 0){									//Plus l'écart est grand, moins il est possible de revenir sur le joueur
				Move_Speed_Concurrent = Move_Speed_Concurrent - 0.05f - Offset_Boost;
			}
		}
		
		Check_Mini_Game_En_Cours_AddSpeed();
	}

	/// <summary>
	/// Miss handler. It always runs the challenge's penalty, but the a_Wrong sound and the 0.4 s
	/// lose timer start only when that timer is not already running.
	/// </summary>
	public void RemoveSpeed(){
		Check_Mini_Game_En_Cours_RemoveSpeed();
		
		if(!b_Lose_Timer){	
			b_Lose_Timer = true;
			if(!audio.isPlaying)
				audio.PlayOneShot(a_Wrong);
		}
	}
	
	
	/// <summary>
	/// Stops the strip scrolling and ends the current attempt.
	/// </summary>
	public void StopSable(){
		b_arret_Sable = false;
		Demarrer_Epreuve = false;
	}
	
	
	/// <summary>
	/// Computes the average precision and the Planche penalty with the same formulas as Update,
	/// shows the intro panel and clears the descent length.
	/// </summary>
	public void Resultat(){
		
		Precision_Globale = (Pourcentage_Vitesse_Max_Avant_Saut / nombre_De_Pastille_Dans_Le_Niveau);
		
		Planche = (Distance_Entre_Player_Et_Planche*100)/Distance_Planche;
		Planche = 3 * Planche * 0.01f;
		if(Planche < 0.005f  && Planche >= 0){
			obj_Texte_Parfait.animation.Play();
			Planche = 0;
		}
		Info_Avant_Epreuve_01.SendMessage("Start_Moving");
		
		Longueur_Descente = 0;
		
	}
	

	/// <summary>
	/// Scans circles by tag each frame. It chooses the current circle, penalizes late ones and
	/// advances long circles through their tags. It also detects the runner passing obj_Planche,
	/// which fades the aim and starts the finish timer once. Every distance here is a squared
	/// distance from this object.
	/// </summary>
	public void FindClosestEnemy(){
		
		// Without obj_Planche the previous gap is kept. A gap of 0 or less means obj_Planche has
		// been reached.
		if(obj_Planche)
			Distance_Entre_Player_Et_Planche = obj_Planche.transform.position.x - position.x;
		if(Distance_Entre_Player_Et_Planche <= 0){
			DesynchroConcurrentsDuPlayer = true;
			if(Distance_Entre_Player_Et_Planche < 0 && !Fin_Epreuve){
				Mire.SendMessage("FadeOut");
				G_anneaux.SendMessage("FadeOut");
				
				if(unFoisSeulement){
					b_Timer_Fin_Course = true;
					if(Runner_Concurrent_01)
						Runner_Concurrent_01.SendMessage("Arrivee");
					if(Runner_Concurrent_02)
						Runner_Concurrent_02.SendMessage("Arrivee");
					unFoisSeulement = false;
				}
		
			}
		}
		
		
		
		
		GameObject[] gos01 = null;
		gos01 = GameObject.FindGameObjectsWithTag("rond_Avant");
	    Vector3 diff;
			
		
	    // Each rond_Avant circle within range becomes current and receives Change_Color_Red. If
	    // several are in range, the last one found wins. The names Final_Course and Offset_Boost
	    // also set their flags.
	    foreach(GameObject go01 in gos01) {	            				
			this.position = this.transform.position;
	        diff = go01.transform.position - this.position;
        	curDistance = diff.sqrMagnitude;
			           
	        if (curDistance <= distance) {
				Cercle_En_Cours = go01;
				
				go01.SendMessage("Change_Color_Red");
				
				if(go01.name == "Final_Course"){
					b_Offset_Final_Course = true;
				}
				
				if(go01.name == "Offset_Boost")
					Offset_Boost = 0.5f;
			}
	    }
		
		
		
		
		//si clic en retard
		GameObject[] gos02 = null;
		gos02 = GameObject.FindGameObjectsWithTag("rond_Rouge");
		
		
		
		
	    foreach(GameObject go02 in gos02) {	            				
			this.position = this.transform.position;
	        diff = go02.transform.position - this.position;
        	curDistance = diff.sqrMagnitude;

			
	        // A rond_Rouge circle farther than about 1.41 units was not hit in time. It is
	        // penalized and retagged rond_Valide so it counts once; Fin_De_Course is exempt.
	        if (curDistance > (2 * distance) && go02.name != "Fin_De_Course") {
				RemoveSpeed();
				go02.tag = "rond_Valide";
				
					
			}
	    }
		
		
		
		//verif rond avant long
		
		GameObject[] gos03 = null;
		gos03 = GameObject.FindGameObjectsWithTag("rond_Avant_Long");
		
	    foreach(GameObject go03 in gos03) {	            				
			this.position = this.transform.position;
	        diff = go03.transform.position - this.position;
        	curDistance = diff.sqrMagnitude;
			           
	        // A rond_Avant_Long within about 3.16 units becomes current and active, ready for the
	        // press branch in Update.
	        if (curDistance <= (distance * 10)) {
				Cercle_En_Cours = go03;
				go03.tag = "rong_Long_En_Cours";
			}
			
	    }
		
		
		//verif rond_En_Cours_Long
		
		GameObject[] gos04 = null;
		gos04 = GameObject.FindGameObjectsWithTag("rong_Long_En_Cours");
	    foreach(GameObject go04 in gos04) {	            				
			this.position = this.transform.position;
	        diff = go04.transform.position - this.position;
        	curDistance = diff.sqrMagnitude;
			           
	        // A current active long circle that gets within about 1.22 units without being pressed
	        // counts as a miss.
	        if (Cercle_En_Cours != null && Cercle_En_Cours.name == go04.name && curDistance < 1.5f && go04.name != "Fin_De_Course") {
				go04.SendMessage("Change_Color_Red_Long");
				RemoveSpeed();
				go04.tag = "rond_Valide_Long";
				go04.SendMessage("FadeOut");
			}
	    }
		
		
		//verif rond_En_Cours_Long_Touch
		GameObject[] gos05 = null;
		gos05 = GameObject.FindGameObjectsWithTag("rond_Long_En_Cours_Touch");
	    foreach(GameObject go05 in gos05) {	            				
			this.position = this.transform.position;
	        diff = go05.transform.position - this.position;
        	curDistance = diff.sqrMagnitude;
			           
	        // A pressed long circle held beyond about 3.16 units is penalized, faded and marked
	        // scored.
	        if (Cercle_En_Cours != null && Cercle_En_Cours.name == go05.name && curDistance > 10 && go05.name != "Fin_De_Course") {
				go05.SendMessage("Change_Color_Red_Long");
				RemoveSpeed();
				go05.SendMessage("FadeOut");
				go05.tag = "rond_Valide_Long";
				
			}
	    }
		
		
		
		
		
	 }
	
	
	
	/// <summary>
	/// Prepares the next attempt. It updates the attempt number, hides the results, zeroes the
	/// digit display, puts the strip and runner back at their start, and resets all run, precision
	/// and jump state. Scored and rond_Rouge circles are turned white, but their tags are not
	/// changed here.
	/// </summary>
	public void Init_Essai(){
		
		if(Essai == 2){
			obj_Num_Essai_01.SendMessage("Nouvel_Essai_Texte",2);
			obj_Num_Essai_02.SendMessage("Nouvel_Essai_Texte",0);
		}
		
		if(Essai == 3){
			obj_Num_Essai_01.SendMessage("Nouvel_Essai_Texte",3);
			obj_Num_Essai_02.SendMessage("Nouvel_Essai_Texte",0);
		}
		
		CommandeActive = false;
		
		Fleche_Rouge.SendMessage("InitTransparence");
		Mire.SendMessage("InitTransparence");
		G_anneaux.SendMessage("InitTransparence");
		obj_Chiffre_Metre.SendMessage("Change_Chiffre",0);
		obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",0);
		obj_Chiffre_Centieme.SendMessage("Change_Chiffre",0);
		
		Info_Apres_Epreuve_01.SendMessage("Back");	
		Info_Apres_Epreuve_02.SendMessage("Back");
		
		b_mordue = false;
		oneTimeAudio = true;
		
		// The strip returns to local x 10.3 and the runner to local x -3.
		Vector3 posCercle = Cercle_01.transform.localPosition;
		posCercle.x = 10.3f;
		Cercle_01.transform.localPosition = posCercle;
		Vector3 posCoureur = Coureur.transform.localPosition;
		posCoureur.x = -3;
		Coureur.transform.localPosition = posCoureur;
		
		Saut_monte = "Monte";
		b_arret_Sable = true;
		phase_Anim_Saut = 0;
		
		
		
		
		for(int i = 0; i < arr.Length; i++){
			arr[i] = 0;
		}
		
		Move = false;
		Fin_Epreuve = false;
		Fin_Epreuve_One = true;
		// Speeds for the next run: player 0.4, strip 8.
		Move_Speed = 0.4f;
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
		
		phase_Anim_Saut = 0;
		
		b_arret_Sable = true;
		Demarrer_Epreuve = false;
		
		GameObject [] gameObjects;
		gameObjects = GameObject.FindGameObjectsWithTag("rond_Rouge");
		for(int  i=0 ; i < gameObjects.Length; i++)
		{
			gameObjects[i].SendMessage("Change_Color_White");
		}
		
		gameObjects = GameObject.FindGameObjectsWithTag("rond_Valide");
		for(int  i=0 ; i < gameObjects.Length; i++)
		{
			gameObjects[i].SendMessage("Change_Color_White");
		}
		
		gameObjects = GameObject.FindGameObjectsWithTag("rond_Valide_Long");
		for(int  i=0 ; i < gameObjects.Length; i++)
		{
			gameObjects[i].SendMessage("Change_Color_White_Long");
		}
		
			
			
	}
	
	/// <summary>
	/// Tutorial loop: turns rond_Rouge and rond_Valide circles white and tags them rond_Avant again
	/// so the wrapped strip can be played once more.
	/// </summary>
	public void Init_Bille_Tuto(){		
		GameObject[] gos_01 = null;
		gos_01 = GameObject.FindGameObjectsWithTag("rond_Rouge");
		
		
	    foreach(GameObject go_01 in gos_01) {	            				
			go_01.SendMessage("Change_Color_White");
			go_01.tag = "rond_Avant";
	    }
		
		GameObject[] gos_02 = null;
		gos_02 = GameObject.FindGameObjectsWithTag("rond_Valide");
		
		
	    foreach(GameObject go_02 in gos_02) {	            				
			go_02.SendMessage("Change_Color_White");
			go_02.tag = "rond_Avant";
	    }
		
	}
	
	/// <summary>
	/// Fades out all rond_Rouge, rond_Valide and rond_Avant circles. Mire and G_anneaux get FadeOut
	/// once per circle.
	/// </summary>
	public void Fade_Pastille(){
		
		GameObject[] gos_01 = null;
		gos_01 = GameObject.FindGameObjectsWithTag("rond_Rouge");
		
		
	    foreach(GameObject go_01 in gos_01) {	            				
			go_01.SendMessage("FadeOut");
			Mire.SendMessage("FadeOut");		
			G_anneaux.SendMessage("FadeOut");				
		}
		
		GameObject[] gos_02 = null;
		gos_02 = GameObject.FindGameObjectsWithTag("rond_Valide");
		
		
	    foreach(GameObject go_02 in gos_02) {	            				
			go_02.SendMessage("FadeOut");
			Mire.SendMessage("FadeOut");				
			G_anneaux.SendMessage("FadeOut");	
		}
		
		
		GameObject[] gos_03 = null;
		gos_03 = GameObject.FindGameObjectsWithTag("rond_Avant");
		
		
	    foreach(GameObject go_03 in gos_03) {	            				
			go_03.SendMessage("FadeOut");
			Mire.SendMessage("FadeOut");
			G_anneaux.SendMessage("FadeOut");				
		}
		
		
		
	}
	
	
	/// <summary>
	/// Tens digit is Floor(value/10), so 23.4 shows 2. Results outside 0 to 9 send nothing.
	/// </summary>
	public void Gestion_Obj_DistanceSuat0(float chiffre){
		float buffer;
		buffer = 0;
		buffer = Mathf.Floor(chiffre / 10);
		if(buffer == 0)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",0);
		else if(buffer == 1)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",1);
		else if(buffer == 2)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",2);
		else if(buffer == 3)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",3);
		else if(buffer == 4)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",4);
		else if(buffer == 5)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",5);
		else if(buffer == 6)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",6);
		else if(buffer == 7)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",7);
		else if(buffer == 8)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",8);
		else if(buffer == 9)
			obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre",9);
	}

	
	/// <summary>
	/// Units digit is Floor(value) % 10, so 7.25 shows 7. A negative value leaves a negative
	/// remainder that matches no case, so the digit stays as it was.
	/// </summary>
	public void Gestion_Obj_DistanceSuat(float chiffre){
		float buffer;
		buffer = 0;
		buffer = Mathf.Floor(chiffre) % 10;
		if(buffer == 0)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",0);
		else if(buffer == 1)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",1);
		else if(buffer == 2)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",2);
		else if(buffer == 3)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",3);
		else if(buffer == 4)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",4);
		else if(buffer == 5)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",5);
		else if(buffer == 6)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",6);
		else if(buffer == 7)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",7);
		else if(buffer == 8)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",8);
		else if(buffer == 9)
			obj_Chiffre_Metre.SendMessage("Change_Chiffre",9);
	}
	
	
	/// <summary>
	/// Tenths digit is Floor(value*10) % 10, so 7.25 gives 72 % 10 = 2.
	/// </summary>
	public void Gestion_Obj_DistanceSuat2(float chiffre){
		float buffer;
		buffer = 0;
		buffer = Mathf.Floor(chiffre * 10) % 10;
		if(buffer == 0)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",0);
		else if(buffer == 1)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",1);
		else if(buffer == 2)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",2);
		else if(buffer == 3)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",3);
		else if(buffer == 4)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",4);
		else if(buffer == 5)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",5);
		else if(buffer == 6)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",6);
		else if(buffer == 7)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",7);
		else if(buffer == 8)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",8);
		else if(buffer == 9)
			obj_Chiffre_Dixieme.SendMessage("Change_Chiffre",9);
	}
	
	/// <summary>
	/// Hundredths digit is Floor(value*100) % 10, so 7.25 gives 725 % 10 = 5.
	/// </summary>
	public void Gestion_Obj_DistanceSuat3(float chiffre){
		float buffer;
		buffer = 0;
		buffer = Mathf.Floor(chiffre * 100) % 10;
		if(buffer == 0)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",0);
		else if(buffer == 1)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",1);
		else if(buffer == 2)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",2);
		else if(buffer == 3)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",3);
		else if(buffer == 4)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",4);
		else if(buffer == 5)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",5);
		else if(buffer == 6)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",6);
		else if(buffer == 7)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",7);
		else if(buffer == 8)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",8);
		else if(buffer == 9)
			obj_Chiffre_Centieme.SendMessage("Change_Chiffre",9);
	}
	
	public void EnregistrementDesSauts(){
		
	}
	
	
	
	
	
	
	/// <summary>
	/// For challenges 2, 4, 6, 9 and 10 it only sends Fin to obj_Terre and stops a_Velo. For the
	/// others it sets lapin's end animation (except 5 and 7), hides the Lumiere objects for 7 and
	/// stops a_fuite for 5. It then saves the item count and time, spawns Hub_Defi_Termine, moves
	/// obj_Pause to y 200 and fades the crowd.
	/// </summary>
	public void Fin_De_La_Course(){
		if(NumeroDuDefiEnCours == 4 || NumeroDuDefiEnCours == 10 || NumeroDuDefiEnCours == 6 || NumeroDuDefiEnCours == 9 || NumeroDuDefiEnCours == 2){
			obj_Terre.SendMessage("Fin");
			if(a_Velo)
				a_Velo.audio.Stop();
		}else{
			
			if(NumeroDuDefiEnCours == 5 || NumeroDuDefiEnCours == 7){}
			else{
				if(lapin){
					lapin.SendMessage("NewAnim",nom_anim_Lapin_05);
				}
			}
			
			if(NumeroDuDefiEnCours == 7){
				Lumiere_01.renderer.enabled = false;
				Lumiere_02.renderer.enabled = false;
				Lumiere_03.renderer.enabled = false;
			}
			
			if(NumeroDuDefiEnCours == 5)
				a_fuite.audio.Stop();

			PlayerPrefs.SetInt("CompteurItemEnCours",CompteurTotalItem);	
			CommandeActive = false;
			PlayerPrefs.SetFloat("Temps_Course_EnCours",Conversion_Chrono);
			GameObject Hub_Fin = null;
			Hub_Fin = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Defi_Termine",typeof(GameObject)));
			if(Info_Pendant_Epreuve_01)
				Info_Pendant_Epreuve_01.SendMessage("Back");
			if(obj_Pause) {
				Vector3 posPause = obj_Pause.transform.localPosition;
				posPause.y = 200;
				obj_Pause.transform.localPosition = posPause;
			}			
			if(obj_Ambiance_Spectateur)
				obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
		}
	}
	
	
	
	
	/// <summary>
	/// Routes a hit to the challenge's reward. 1 and 8 use the lapin streak; 2, 4, 6, 9 and 10 send
	/// Deplacement to obj_Terre; 5 and 7 have their own; 3 does nothing.
	/// </summary>
	public void Check_Mini_Game_En_Cours_AddSpeed(){
		
		if(NumeroDuDefiEnCours == 1)
			Add_Mini_1_8();
		
		if(NumeroDuDefiEnCours == 2)
			Add_Mini_3();
		
		if(NumeroDuDefiEnCours == 3){}
		
		if(NumeroDuDefiEnCours == 4)
			Add_Mini_2();
		
		if(NumeroDuDefiEnCours == 5)
			Add_Mini_5();
		
		if(NumeroDuDefiEnCours == 6)
			Add_Mini_6();
		
		if(NumeroDuDefiEnCours == 7)
			Add_Mini_7();
		
		if(NumeroDuDefiEnCours == 8)
			Add_Mini_1_8();
		
		if(NumeroDuDefiEnCours == 9)
			Add_Mini_6();
		
		if(NumeroDuDefiEnCours == 10)
			Add_Mini_2();
		
	}
	
	
	/// <summary>
	/// Same routing for a miss. The obj_Terre challenges send Stop.
	/// </summary>
	public void Check_Mini_Game_En_Cours_RemoveSpeed(){
		
		if(NumeroDuDefiEnCours == 1)
			Remove_Mini_1_8();
		
		if(NumeroDuDefiEnCours == 2)
			Remove_Mini_3();
		
		if(NumeroDuDefiEnCours == 3){}
		
		if(NumeroDuDefiEnCours == 4)
			Remove_Mini_2();
		
		if(NumeroDuDefiEnCours == 5)
			Remove_Mini_5();
		
		if(NumeroDuDefiEnCours == 6)
			Remove_Mini_6();
		
		if(NumeroDuDefiEnCours == 7)
			Remove_Mini_7();
		
		if(NumeroDuDefiEnCours == 8)
			Remove_Mini_1_8();
		
		if(NumeroDuDefiEnCours == 9)
			Remove_Mini_6();
		
		if(NumeroDuDefiEnCours == 10)
			Remove_Mini_2();
		
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// A streak of three hits: lapin changes animation at 1 and 2, and at 3 the obj_MiniGame_01
	/// animation plays, the streak resets and one item is counted.
	/// </summary>
	public void Add_Mini_1_8(){
		CompteurItem ++;
		if(CompteurItem == 1)
			lapin.SendMessage("NewAnim",nom_anim_Lapin_02);
		if(CompteurItem == 2)
			lapin.SendMessage("NewAnim",nom_anim_Lapin_03);
		
		if(CompteurItem == 3){
			obj_MiniGame_01.animation.Play(nom_anim_01);
			obj_Whoosh.SendMessage("PlayASound");
			CompteurItem = 0;
			CompteurTotalItem ++;				
			lapin.SendMessage("NewAnim",nom_anim_Lapin_04);
		}			
	}
	
	/// <summary>
	/// A miss resets the streak to 0 and shows lapin's end animation.
	/// </summary>
	public void Remove_Mini_1_8(){
		CompteurItem = 0;
		lapin.SendMessage("NewAnim",nom_anim_Lapin_05);
	}
	
	
	/// <summary>
	/// Counts an item, hides fuite_Eau, swaps Balai_01 for Balai_02 and switches from the a_fuite
	/// sound to a_Stop_fuite.
	/// </summary>
	public void Add_Mini_5(){
		CompteurTotalItem ++;
		fuite_Eau.renderer.enabled = false;
		Balai_01.renderer.enabled = false;
		Balai_02.renderer.enabled = true;
		lapin.SendMessage("NewAnim","Fuite_Eau_Lapin_ok");
		a_fuite.audio.Stop();
		a_Stop_fuite.audio.Play();		
	}
	
	/// <summary>
	/// Undoes Add_Mini_5 and takes back an item, never going below 0.
	/// </summary>
	public void Remove_Mini_5(){
		if(CompteurTotalItem > 0)
			CompteurTotalItem --;
		fuite_Eau.renderer.enabled = true;
		Balai_01.renderer.enabled = true;
		Balai_02.renderer.enabled = false;
		lapin.SendMessage("NewAnim","Fuite_Eau_Lapin_erreur");
		a_fuite.audio.Play();
		a_Stop_fuite.audio.Stop();			
	}
	
	
	public void Add_Mini_2(){
		obj_Terre.SendMessage("Deplacement");
	}
	
	
	public void Remove_Mini_2(){
		obj_Terre.SendMessage("Stop");
	}
	
	
	/// <summary>
	/// Ends the challenge with the item count supplied by the caller instead of CompteurTotalItem.
	/// It then saves the time, spawns Hub_Defi_Termine, moves obj_Pause to y 200 and fades the
	/// crowd.
	/// </summary>
	public void Fin_Course_Mini_Game_2(int nombre){
		
		PlayerPrefs.SetInt("CompteurItemEnCours",nombre);
		
		if(lapin){
			lapin.SendMessage("NewAnim",nom_anim_Lapin_05);
		}
		CommandeActive = false;
		PlayerPrefs.SetFloat("Temps_Course_EnCours",Conversion_Chrono);
		GameObject Hub_Fin = null;
		Hub_Fin = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Defi_Termine",typeof(GameObject)));
		if(Info_Pendant_Epreuve_01)
			Info_Pendant_Epreuve_01.SendMessage("Back");
		if(obj_Pause) {
			Vector3 posPause = obj_Pause.transform.localPosition;
			posPause.y = 200;
			obj_Pause.transform.localPosition = posPause;
		}			
		if(obj_Ambiance_Spectateur)
			obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
	}
	
	
	public void Add_Mini_3(){
		obj_Terre.SendMessage("Deplacement");
	}
	
	
	public void Remove_Mini_3(){
		obj_Terre.SendMessage("Stop");
	}
	
	
	/// <summary>
	/// Receives the player's choice. It moves G_Bouton to y 12, moves in the reply for the choice,
	/// remembers it, and starts the 1.5 s delay that Update waits out before the closing click.
	/// </summary>
	public void Mini_4_Chocolat_Pomme_Selectionne(string selection){
		Vector3 posBouton = G_Bouton.transform.localPosition;
		posBouton.y = 12;
		G_Bouton.transform.localPosition = posBouton;
		Gouter.SendMessage("Back");
		
		Info_Avant_Epreuve_01.SendMessage("Start_Moving");
		
		if(selection == "Pomme"){
			obj_Chocolat.SendMessage("Start_Moving");				
			rep_Pomme.SendMessage("Start_Moving");
		}
		else{
			obj_Pomme.SendMessage("Start_Moving");				
			rep_Chocolat.SendMessage("Start_Moving");
		}
		
		Pomme_Ou_Chocolat = selection;
		
		timer_Chocolat_Pomme = true;
		
	}
	
	
	/// <summary>
	/// Closes challenge 3. "Pomme" saves 1 item and any other choice saves 0, then it spawns
	/// Hub_Defi_Termine like the other endings.
	/// </summary>
	public void Fin_Mini_Game_4(){
		Vector3 posBouton = G_Bouton.transform.localPosition;
		posBouton.y = 100;
		G_Bouton.transform.localPosition = posBouton;
		Info_Avant_Epreuve_01.SendMessage("Back");
		
		if(Pomme_Ou_Chocolat == "Pomme")
		{
			PlayerPrefs.SetInt("CompteurItemEnCours",1);
		}
		else{
			PlayerPrefs.SetInt("CompteurItemEnCours",0);
		}
		
		CommandeActive = false; 
		GameObject Hub_Fin = null;
		Hub_Fin = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Defi_Termine",typeof(GameObject)));
		if(Info_Pendant_Epreuve_01)
				Info_Pendant_Epreuve_01.SendMessage("Back");
		if(obj_Pause) {
			Vector3 posPause = obj_Pause.transform.localPosition;
			posPause.y = 200;
			obj_Pause.transform.localPosition = posPause;
		}			
		if(obj_Ambiance_Spectateur)
			obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
	}
	
	
	public void Add_Mini_6(){
		obj_Terre.SendMessage("Deplacement");
	}
	
	
	public void Remove_Mini_6(){
		obj_Terre.SendMessage("Stop");
	}
	
	
	
	
	/// <summary>
	/// Every hit counts an item. Lumiere_01, Lumiere_02 and Lumiere_03 are hidden one per hit, and
	/// on the third hit the streak resets and Ralumage shows them again.
	/// </summary>
	public void Add_Mini_7(){
		CompteurItem ++;
		
		if(CompteurItem == 1)
			Lumiere_01.renderer.enabled = false;
		else if (CompteurItem == 2)
			Lumiere_02.renderer.enabled = false;
		else if (CompteurItem == 3){
			CompteurItem = 0;
			Lumiere_03.renderer.enabled = false;
			
			StartCoroutine_Auto(Ralumage());
		}
		
		
		CompteurTotalItem ++;
	}
	
	
	/// <summary>
	/// Takes back an item, never going below 0.
	/// </summary>
	public void Remove_Mini_7(){
		if(CompteurTotalItem > 0)
			CompteurTotalItem --;
	}
	
	/// <summary>
	/// Shows the three Lumiere objects again 0.1 s apart, playing a_lumiere for each.
	/// </summary>
	public IEnumerator  Ralumage() {
	
		yield return new WaitForSeconds(0.1f);
		Lumiere_01.renderer.enabled = true;	
		a_lumiere.audio.Play();
		yield return new WaitForSeconds(0.1f);	
		Lumiere_02.renderer.enabled = true;
		a_lumiere.audio.Play();
		yield return new WaitForSeconds(0.1f);
		Lumiere_03.renderer.enabled = true;
		a_lumiere.audio.Play();
		
	}
	
			
	
}
