/*
 * Runs a race mini-game scene with a long-jump ending branch. It talks to every other object
 * through SendMessage, so each method name passed as a string must match a receiver. Start loads
 * sprites and intro texts from PlayerPrefs, and a click while the loading overlay rests at local y
 * 11 calls DebutCourse, which arms the start countdown in Update. Each unpaused frame, Update
 * moves the runners and scrolls the circle track, and FindClosestEnemy retags circles to pick the
 * current one, so taps become AddSpeed or RemoveSpeed calls. Passing the board starts a one-second
 * timer that ranks the player, saves the results and calls Fin_De_La_Course.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Scenar_Course : MonoBehaviour
{

    /// <summary>
    /// Player runner. Update moves it along x and reads its local y to step the jump animation, and
    /// it receives every start, speed, jump and finish message.
    /// </summary>
    public GameObject Coureur;
    public AudioClip a_Pistolet;
    /// <summary>
    /// While true, Update advances the player and both opponents each frame. The end of the
    /// countdown sets it and Init_Essai clears it.
    /// </summary>
    public bool Move;
    public bool Debut_Epreuve;
    /// <summary>
    /// Set by the take-off click when CheckSaut is true. It switches Update into the jump branch,
    /// and while it is set FindClosestEnemy skips the finish fades and timer.
    /// </summary>
    public bool Fin_Epreuve;
    /// <summary>
    /// One-shot guard so the jump setup block (take-off message, short-jump pick, fades) runs once
    /// per attempt. Init_Essai sets it back to true.
    /// </summary>
    public bool Fin_Epreuve_One = true;
    /// <summary>
    /// Player speed in world units per second. Init_Essai sets it to 0.4, and during the jump it
    /// decays toward 0 at 10 units per second.
    /// </summary>
    public float Move_Speed = 0.1F;
    public GameObject Cercle_01;
    public GameObject Cercle_02;
    public GameObject Cercle_03;
    public GameObject Cercle_04;
    /// <summary>
    /// Leftward scroll speed of Cercle_01 in units per second. AddSpeed raises it and clamps it to
    /// 12, RemoveSpeed lowers it by 0.2 while it is above 7, and Init_Essai resets it to 8.
    /// </summary>
    public float Cercle_Speed = 5;
    /// <summary>
    /// A short-tap score at or above this value is shown as perfect and replaced by 100. With 90, a
    /// tap 0.2 units off scores 90 and becomes 100.
    /// </summary>
    public int Pourcentage_Precision_Demande = 90;
    /// <summary>
    /// Seconds added to Chrono by each RemoveSpeed call, so every miss makes the displayed race
    /// time longer.
    /// </summary>
    public float Chrono_Ajout = 0.4F;
    /// <summary>
    /// Circle the player may currently hit. FindClosestEnemy sets it when a waiting circle comes
    /// close, and the input block in Update reads and retags it.
    /// </summary>
    public GameObject Cercle_En_Cours;
    /// <summary>
    /// Reference point for circle and board distances. It is refreshed from this object's transform
    /// inside each circle loop of FindClosestEnemy, so the board distance at the top of that method
    /// uses the value stored by the previous scan.
    /// </summary>
    public Vector3 position;
    /// <summary>
    /// Squared-distance threshold. A rond_Avant circle becomes current within distance, a
    /// rond_Rouge circle counts as missed beyond 4 times distance, and a long circle becomes
    /// current within 10 times distance. With 1, those radii are 1, 2 and about 3.16 units.
    /// </summary>
    public int distance = 1;
    public AudioClip a_Ok;
    public AudioClip a_Wrong;
    public GameObject Runner_Concurrent_01;
    public GameObject Runner_Concurrent_02;
    public float Move_Speed_Concurrent = 0.1F;
    public Vector3 delta;
    Vector3 lastPos;
    public GameObject G_anneaux;
    /// <summary>
    /// Signed x offset from the reference point to the current circle at the moment of a tap.
    /// Positive means the circle is still ahead.
    /// </summary>
    public float Distance_Entre_Player_Et_Cercle;
    /// <summary>
    /// Score of the latest hit, from 0 to 100. It is computed from tap offset or hold time and
    /// passed to AddSpeed.
    /// </summary>
    public float Pourcentage_Precision;
    public bool StartTimer;
    public float Timer;
    public GameObject obj_Timer;
    public bool b_Lose_Timer;
    public float Lose_Timer;
    /// <summary>
    /// Average hit score: Pourcentage_Vitesse_Max_Avant_Saut divided by
    /// nombre_De_Pastille_Dans_Le_Niveau. It drives the finish ranking, the jump speed and the jump
    /// length.
    /// </summary>
    public float Precision_Globale;
    public float precision_Addition;
    public GameObject obj_Precision;
    /// <summary>
    /// Divisor for Precision_Globale. Both operands are divided as floats, so a zero here gives an
    /// infinite or NaN precision instead of an exception.
    /// </summary>
    public int nombre_De_Pastille_Dans_Le_Niveau;
    /// <summary>
    /// Cleared to zeros by Init_Essai at each new attempt.
    /// </summary>
    public int[] arr = new int[43];
    public int array_en_cours;
    public bool b_Offset_Final_Course;
    /// <summary>
    /// Running sum of hit scores. For example, five taps scoring 100, 80, 90, 100 and 80 sum to
    /// 450, and over 5 circles Precision_Globale becomes 90.
    /// </summary>
    public float Pourcentage_Vitesse_Max_Avant_Saut;
    /// <summary>
    /// Jump state string. "Monte" lifts the runner toward y 0.7, "Descente" brings it back to
    /// -0.5915797, and "Fin" leaves both branches idle until Init_Essai restores "Monte".
    /// </summary>
    public string Saut_monte = "Monte";
    public GameObject obj_Score;
    /// <summary>
    /// Jump length copied from the final Longueur_Descente by Afficher_Longueur_Saut and rounded to
    /// centimetres for display.
    /// </summary>
    public float longueur_Saut;
    /// <summary>
    /// When true, a click is read as take-off from the board instead of a hit on a circle.
    /// Init_Essai clears it.
    /// </summary>
    public bool CheckSaut;
    /// <summary>
    /// Divisor that turns the board distance into Planche metres, as 3 * distance /
    /// Distance_Planche. With 40, a distance of 4 gives 0.3.
    /// </summary>
    public int Distance_Planche = 40;
    /// <summary>
    /// Board object whose x, measured from position, gives the finish and take-off distance. The
    /// first DebutCourse replaces it with one of the three variants.
    /// </summary>
    public GameObject obj_Planche;

    public GameObject obj_Planche_01;
    public GameObject obj_Planche_02;
    public GameObject obj_Planche_03;

    public float Distance_Entre_Player_Et_Planche;
    /// <summary>
    /// Metres lost at take-off, subtracted from the jump length. Values under 0.005 and not
    /// negative are zeroed and shown as perfect.
    /// </summary>
    public float Planche;
    public GameObject obj_Planche_Texte_Mordre;
    /// <summary>
    /// When true, Afficher_Longueur_Saut copies Longueur_Descente into longueur_Saut. Only the
    /// low-precision branch there clears it, and Init_Saut and Init_Essai set it again.
    /// </summary>
    public bool b_Resultat_Mini = true;

    /// <summary>
    /// Jump length at 100% precision before Planche is subtracted. Precision scales it linearly, so
    /// 80% gives 7.6 from 9.5.
    /// </summary>
    public float Distance_Max_Possible_Du_Saut = 9.5F;
    /// <summary>
    /// Jump animation stage. Each of 1 to 8 advances once, when the runner's local y crosses a
    /// threshold, and sends its phase message a single time. 10 marks landing, and Init_Essai
    /// resets it to 0.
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
    /// Attempt counter starting at 1. DebutCourse increments it on every start, so while attempt N
    /// is running or being scored it holds N+1. The value 5 ends the attempts, because no start
    /// branch matches it.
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
    /// Per-attempt results, three slots each: board metres, rounded precision and length at 0-2,
    /// 3-5 and 6-8. Slot 9 receives the best of the three lengths after the third attempt.
    /// </summary>
    public float[] arr_resultat = { 0.1F, 0.1F, 0.1F, 0.1F, 0.1F, 0.1F, 0.1F, 0.1F, 0.1F, 0.1F };
    public GameObject obj_Texte_Parfait;
    public GameObject obj_Intro_Qualif;
    public GameObject obj_Intro_Best_Score;
    public bool b_Mode_Pause;
    /// <summary>
    /// True while the start countdown in Update is running. DebutCourse sets it and the countdown
    /// clears it when TimeBeforeStart reaches its target.
    /// </summary>
    public bool WaitStartTime;
    /// <summary>
    /// Countdown clock. DebutCourse resets it to 0 and Update moves it toward
    /// CombienDeTempsAvantLeDepart at real-time speed.
    /// </summary>
    public float TimeBeforeStart;
    public float CombienDeTempsAvantLeDepart = 0.5F;
    public GameObject obj_Pause;
    /// <summary>
    /// Lets a single click start the next attempt. Starting an attempt clears it, and a landing or
    /// Afficher_Longueur_Saut sets it again.
    /// </summary>
    public bool ResterSurEssai = true;
    public float curDistance;
    public GameObject obj_Ambiance_Spectateur;
    /// <summary>
    /// Seconds the mouse has been held on a touched long circle. Its release score is tcheck / 0.5
    /// * 100, and it is reset to 0 after scoring.
    /// </summary>
    public float tcheck;
    public GameObject obj_Foule_Reaction;
    public bool oneTimeAudio = true;
    public GameObject obj_audio_Starter;
    /// <summary>
    /// Raw race time. It grows with frame time after the countdown and by Chrono_Ajout on each
    /// miss, and FindClosestEnemy scales it into Conversion_Chrono for display and saving.
    /// </summary>
    public float Chrono;
    public float Conversion_Chrono;
    /// <summary>
    /// Scale for the shown time: Conversion_Chrono = Chrono * value / 10.9. With 10, a raw 10.9 s
    /// is shown as 10.00 s.
    /// </summary>
    public float MeilleursTempsPossibleSiCentpourCent = 10F;
    /// <summary>
    /// Waits 0.02 s, then loads runner sprites, fades the music and fills the intro texts.
    /// GameObject.Find returns null when no object has the name, so a scene without Music_Zen makes
    /// the SendMessage call throw.
    /// </summary>
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(0.02f);
        obj_Loading = GameObject.Find("Loading");
        ChargementPersonnage();
        GameObject obj_Music = GameObject.Find("Music_Zen");
        obj_Music.SendMessage("FadeOut", 0.4f);
        // Qualifying and semi-final rounds show the target time read from
        // Temps_De_Qualif_En_Cours. The final shows a fixed text instead, since there the player
        // must finish first.
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Course")
            obj_Intro_Qualif.SendMessage("New_Text", PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours") + " s");
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Course")
            obj_Intro_Qualif.SendMessage("New_Text", PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours") + " s");
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Course")
            obj_Intro_Qualif.SendMessage("New_Text", "Terminer 1er");
        // PlayerPrefs.GetFloat returns 0 for a missing key, so a best score that was never saved
        // shows "n.c".
        if (PlayerPrefs.GetFloat("Best_Score_Course") != 0)
            obj_Intro_Best_Score.SendMessage("New_Text", PlayerPrefs.GetFloat("Best_Score_Course") + " s");
        else
            obj_Intro_Best_Score.SendMessage("New_Text", "n.c");
    }
    /// <summary>
    /// Starts an attempt. On the first one it picks a track variant, and later attempts keep that
    /// variant because Cercle_01, Fleche_Rouge and obj_Planche stay reassigned. It then arms the
    /// countdown and moves Essai forward.
    /// </summary>
    public void DebutCourse()
    {
        if (Essai == 1)
        {
            // Random.Range with int bounds excludes the upper bound, so ran is 0, 1 or 2 and
            // exactly one branch below applies. This local shadows the ran field, which is left
            // unchanged.
            int ran = UnityEngine.Random.Range(0, 3);

            if (ran == 0)
            {
                // Cercle_01 is overwritten with the chosen track, so later code that moves or
                // resets Cercle_01 works on that variant.
                Cercle_01 = Cercle_02;
                Fleche_Rouge = Fleche_Rouge_01;
                obj_Planche = obj_Planche_01;
            }
            if (ran == 1)
            {
                Cercle_01 = Cercle_03;
                Fleche_Rouge = Fleche_Rouge_02;
                obj_Planche = obj_Planche_02;
            }
            if (ran == 2)
            {
                Cercle_01 = Cercle_04;
                Fleche_Rouge = Fleche_Rouge_03;
                obj_Planche = obj_Planche_03;
            }
        }
        TimeBeforeStart = 0;
        // Re-arms the one-shot starter sound for this countdown.
        Starter_Une_Fois = true;
        Demarrer_Epreuve = true;
        WaitStartTime = true;
        Essai++;
    }
    /// <summary>
    /// Toggles b_Mode_Pause. Most of Update is skipped while it is true, but the tutorial checks
    /// and the tutorial end check still run.
    /// </summary>
    public void PauseMode()
    {
        if (b_Mode_Pause)
            b_Mode_Pause = false;
        else
            b_Mode_Pause = true;
    }
    /// <summary>
    /// Waits 0.1 s before sending Back to the tutorial panel, so the panel retreats after the click
    /// that resumed the game has been handled.
    /// </summary>
    public IEnumerator Back_Tuto()
    {
        yield return new WaitForSeconds(0.1f);
        Tuto_01.SendMessage("Back");
    }
    /// <summary>
    /// Gate for circle and take-off input. The countdown sets it, and it is cleared while no
    /// attempt runs, at finish, during tutorial pauses and by Init_Essai.
    /// </summary>
    public bool CommandeActive;
    public GameObject rail_01; public GameObject rail_02;
    /// <summary>
    /// Once the player reaches the board, this stops Update from moving the opponents, so their x
    /// stays where it was.
    /// </summary>
    public bool DesynchroConcurrentsDuPlayer;
    /// <summary>
    /// Set once when the player passes the board. Timer_Fin_Course then counts one second before
    /// the ranking and Fin_De_La_Course run.
    /// </summary>
    public bool b_Timer_Fin_Course; public float Timer_Fin_Course;
    /// <summary>
    /// Compteur_Bon_Clic counts the good taps left in the tutorial. Phase_Tuto goes 0 to 3: pause
    /// at the start, wait 1 s, then resume on a click.
    /// </summary>
    public bool Tutorial; public int Compteur_Bon_Clic = 5; public int Phase_Tuto;
    /// <summary>
    /// Fraction of the countdown at which the starter sound plays. With a 0.5 s countdown and 0.8,
    /// the sound plays at 0.4 s.
    /// </summary>
    public float TimeStarters;
    public bool Starter_Une_Fois = true;
    public GameObject obj_Loading;
    /// <summary>
    /// Player x minus each opponent's x at the end of the finish timer. A positive value means the
    /// player is ahead of that opponent.
    /// </summary>
    public float D_finale_P_C1, D_finale_P_C2;

    public GameObject Tuto_01;
    public float timer_Tuto;
    public GameObject obj_managerButton; public bool Le_Jeu_Est_Dans_La_Phase_Tuto_2;
    public bool Timer_Phase_2_Tuto;
    public float T_Phase_2_Tuto;
    public void Update()
    {
        // A one-second delay after the second tutorial sprite appears, before a click may resume
        // the game.
        if (Timer_Phase_2_Tuto)
        {
            T_Phase_2_Tuto += Time.deltaTime;
            if (T_Phase_2_Tuto > 1)
            {
                Timer_Phase_2_Tuto = false;
                Le_Jeu_Est_Dans_La_Phase_Tuto_2 = true;
            }
        }
        // Resumes from the tutorial pause: re-enables input and removes the tutorial panel after a
        // short delay.
        if (Input.GetMouseButtonDown(0) && Le_Jeu_Est_Dans_La_Phase_Tuto_2)
        {
            obj_managerButton.SendMessage("Arreter_La_Pause_Tuto");
            Le_Jeu_Est_Dans_La_Phase_Tuto_2 = false;
            CommandeActive = true;
            StartCoroutine(Back_Tuto());
        }
        // Tutorial start sequence. Phase 0 pauses the game and the starter audio as soon as the
        // countdown begins, phase 1 waits one second, and a click in phase 2 resumes both. These
        // checks sit outside the pause test so they can run while paused.
        if (WaitStartTime && Tutorial)
        {
            if (Tutorial && TimeBeforeStart >= 0 && Phase_Tuto == 0)
            {
                Tuto_01.SendMessage("Start_Moving");
                PauseMode();
                GameObject starter = GameObject.Find("Starter");
                starter.audio.Pause();
                Info_Avant_Epreuve_01.SendMessage("Back");
                Phase_Tuto = 1;
            }

            if (Phase_Tuto == 1)
            {
                timer_Tuto += Time.deltaTime;
                if (timer_Tuto >= 1)
                    Phase_Tuto = 2;
            }
            if (Input.GetMouseButtonDown(0) && Phase_Tuto == 2)
            {
                obj_Precision.SendMessage("Start_Moving");
                Tuto_01.SendMessage("Back");
                obj_PatilleRestantes.renderer.enabled = true;

                PauseMode();
                Info_Avant_Epreuve_01.SendMessage("Back");
                GameObject starter = GameObject.Find("Starter");
                starter.audio.Play();
                Phase_Tuto = 3;
            }
        }

        // Everything below runs only while not paused, so pausing freezes the countdown, movement,
        // scrolling, circle scanning and timers.
        if (!b_Mode_Pause)
        {
            // Runs once, one second after the finish, so the opponents' positions have settled
            // before the ranking.
            if (b_Timer_Fin_Course)
            {
                Timer_Fin_Course += Time.deltaTime;
                if (Timer_Fin_Course > 1)
                {
                    // For example, a score sum of 450 over 5 circles gives 90.
                    Precision_Globale = Pourcentage_Vitesse_Max_Avant_Saut / nombre_De_Pastille_Dans_Le_Niveau;
                    PlayerPrefs.SetFloat("Precision_Globale_Course_En_Cours", Precision_Globale);
                    // Without opponent 1, both distances keep their old values, which are 0 on a
                    // fresh run. The ranking below then gives "Deuxieme".
                    if (Runner_Concurrent_01)
                    {
                        D_finale_P_C1 = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
                        D_finale_P_C2 = Coureur.transform.position.x - Runner_Concurrent_02.transform.position.x;
                    }

                    PlayerPrefs.SetFloat("Distance_Player_Ordi_01_En_Cours", D_finale_P_C1);
                    PlayerPrefs.SetFloat("Distance_Player_Ordi_02_En_Cours", D_finale_P_C2);
                    // Ranking rule: ahead of opponent 1 gives first, behind opponent 2 gives
                    // third, anything else gives second. With C1 = -0.4 and C2 = 0.7 the result is
                    // second.
                    if (D_finale_P_C1 > 0)
                        PlayerPrefs.SetString("Resultat", "Premier");
                    else if (D_finale_P_C2 < 0)
                        PlayerPrefs.SetString("Resultat", "Troisieme");
                    else
                        PlayerPrefs.SetString("Resultat", "Deuxieme");
                    Fin_De_La_Course();
                    b_Timer_Fin_Course = false;
                }
            }
            if (WaitStartTime)
            {
                // MoveTowards never overshoots, so TimeBeforeStart stops exactly at
                // CombienDeTempsAvantLeDepart and the equality test below can fire.
                TimeBeforeStart = Mathf.MoveTowards(TimeBeforeStart, CombienDeTempsAvantLeDepart, Time.deltaTime);
                // Plays the starter sound once, when the countdown reaches the TimeStarters
                // fraction.
                if (TimeBeforeStart >= CombienDeTempsAvantLeDepart * TimeStarters && Starter_Une_Fois)
                {
                    Starter_Une_Fois = false;
                    obj_audio_Starter.SendMessage("PlayASound");
                }
                // From halfway through the countdown until its end, Depart_Course is sent every
                // frame, so the receivers must tolerate repeated calls.
                if (TimeBeforeStart >= CombienDeTempsAvantLeDepart * 0.5f)
                {
                    Coureur.SendMessage("Depart_Course");
                    if (Runner_Concurrent_01)
                        Runner_Concurrent_01.SendMessage("Depart_Course");
                    if (Runner_Concurrent_02)
                        Runner_Concurrent_02.SendMessage("Depart_Course");
                }
                // Enables input one second before the end of the countdown. With the default 0.5 s
                // countdown the threshold is -0.5, so input is enabled on the first countdown
                // frame.
                if (TimeBeforeStart >= CombienDeTempsAvantLeDepart - 1)
                    CommandeActive = true;
                // End of the countdown: stops waiting, starts movement and switches the runners to
                // their running animations. Opponent 2 gets its own animation message.
                if (TimeBeforeStart == CombienDeTempsAvantLeDepart)
                {
                    WaitStartTime = false;
                    Move = true;
                    Coureur.SendMessage("Anim_Run_Saut");
                    if (Runner_Concurrent_01)
                        Runner_Concurrent_01.SendMessage("Anim_Run_Saut");
                    if (Runner_Concurrent_02)
                        Runner_Concurrent_02.SendMessage("Anim_run_Concurrent_2");

                }
            }
            // No attempt running. Input is off, and a click starts the next attempt or shows the
            // final results, but only when the loading overlay sits exactly at local y 11 and
            // ResterSurEssai allows it.
            if (!Demarrer_Epreuve)
            {
                CommandeActive = false;

                if (obj_Loading)
                {
                    if (Input.GetMouseButtonDown(0) && Essai == 1 && ResterSurEssai)
                        if (obj_Loading.transform.localPosition.y == 11)
                        {
                            Info_Avant_Epreuve_01.SendMessage("Back");
                            Info_Avant_Epreuve_02.SendMessage("Back");
                            Info_Pendant_Epreuve_01.SendMessage("Start_Moving");
                            DebutCourse();
                            ResterSurEssai = false;
                        }
                    // Second and third attempts reset all per-attempt state through Init_Essai
                    // before DebutCourse. Init_Essai runs first because it clears
                    // Demarrer_Epreuve, which DebutCourse then sets.
                    if (Input.GetMouseButtonDown(0) && Essai == 2 && ResterSurEssai)
                        if (obj_Loading.transform.localPosition.y == 11)
                        {
                            ResterSurEssai = false;
                            Info_Avant_Epreuve_01.SendMessage("Back");
                            Info_Avant_Epreuve_02.SendMessage("Back");
                            Init_Essai();
                            DebutCourse();
                        }
                    if (Input.GetMouseButtonDown(0) && Essai == 3 && ResterSurEssai)
                        if (obj_Loading.transform.localPosition.y == 11)
                        {
                            ResterSurEssai = false;
                            Info_Avant_Epreuve_01.SendMessage("Back");
                            Info_Avant_Epreuve_02.SendMessage("Back");
                            Init_Essai();
                            DebutCourse();
                        }
                    // After three attempts, this spawns the results and end hubs, hides the info
                    // panels, moves the pause button to y 200 and sets Essai to 5 so this block
                    // cannot repeat.
                    if (Input.GetMouseButtonDown(0) && Essai == 4 && ResterSurEssai)
                        if (obj_Loading.transform.localPosition.y == 11)
                        {
                            GameObject go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Resultat_Epreuve_Saut", typeof(GameObject)));
                            go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));
                            Info_Apres_Epreuve_01.SendMessage("Back");
                            Info_Apres_Epreuve_02.SendMessage("Back");
                            Info_Pendant_Epreuve_01.SendMessage("Back");
                            Info_Avant_Epreuve_01.SendMessage("Back");
                            Vector3 pos = obj_Pause.transform.localPosition;
                            pos.y = 200;
                            obj_Pause.transform.localPosition = pos;
                            if (obj_Ambiance_Spectateur)
                                obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
                            Essai = 5;
                        }
                }
            }
            else
            {
                // A 0.4 s window after a miss. RemoveSpeed plays the wrong sound only when the
                // window is closed, so a burst of misses plays it once.
                if (b_Lose_Timer)
                {
                    Lose_Timer += Time.deltaTime;
                    if (Lose_Timer > 0.4f)
                    {
                        Lose_Timer = 0;
                        b_Lose_Timer = false;
                    }
                }
                // Jump branch, entered once a take-off click sets Fin_Epreuve. The runner slows to
                // a stop while its local y is animated up and then down.
                if (Fin_Epreuve)
                {
                    Move_Speed = Mathf.MoveTowards(Move_Speed, 0, 10 * Time.deltaTime);
                    if (Fin_Epreuve_One)
                    {
                        // Below 20% precision the animation runs at a fixed 6 and take-off gets 8.
                        // Otherwise the rate is 1 + 8 * (1 - p/100), for example 5 at 50%, and
                        // take-off gets 24 * p/100, for example 18 at 75%. The take-off message is
                        // sent only if the runner is exactly at resting height.
                        if (Precision_Globale < 20)
                        {
                            Coureur.SendMessage("New_FPS", 6);
                            if (phase_Anim_Saut == 0)
                                if (Coureur.transform.localPosition.y == -0.5915797F)
                                {
                                    Coureur.SendMessage("phase_Saut_01", 8F);
                                    phase_Anim_Saut = 1;
                                }
                        }
                        else
                        {
                            Coureur.SendMessage("New_FPS", 1 + (8 * (1 - Precision_Globale / 100)));
                            if (phase_Anim_Saut == 0)
                                if (Coureur.transform.localPosition.y == -0.5915797F)
                                {
                                    Coureur.SendMessage("phase_Saut_01", 24 * (Precision_Globale * 0.01F));
                                    phase_Anim_Saut = 1;
                                }

                        }
                        b_arret_Sable = true;
                        Fin_Epreuve_One = false;

                        // Below 50% precision the length is one of three fixed values picked at
                        // random, instead of being scaled from precision.
                        if (Precision_Globale < 50)
                        {
                            ran_Min_Saut = UnityEngine.Random.Range(0, 3);
                            if (ran_Min_Saut == 0)
                                longueur_Saut_01 = 2.746f;
                            if (ran_Min_Saut == 1)
                                longueur_Saut_01 = 2.639f;
                            if (ran_Min_Saut == 2)
                                longueur_Saut_01 = 2.143f;
                        }
                        Mire.SendMessage("FadeOut");
                        G_anneaux.SendMessage("FadeOut");
                        if (Fleche_Rouge)
                            Fleche_Rouge.SendMessage("FadeOut");
                        if (obj_Foule_Reaction)
                            obj_Foule_Reaction.SendMessage("Happy");
                        if (rail_01)
                        {
                            rail_01.SendMessage("FadeOut");
                            rail_02.SendMessage("FadeOut");
                        }
                    }
                    // Rising phase. Each threshold on local y triggers the next animation message
                    // once, because each check also needs the previous stage.
                    if (Saut_monte == "Monte")
                    {
                        if (phase_Anim_Saut == 1)
                            if (Coureur.transform.localPosition.y >= -0.3F)
                            {
                                Coureur.SendMessage("phase_Saut_03");
                                phase_Anim_Saut = 2;
                            }
                        if (phase_Anim_Saut == 2)
                            if (Coureur.transform.localPosition.y >= 0F)
                            {
                                Coureur.SendMessage("phase_Saut_04");
                                phase_Anim_Saut = 3;
                            }
                        if (phase_Anim_Saut == 3)
                            if (Coureur.transform.localPosition.y >= 0.35F)
                            {
                                Coureur.SendMessage("phase_Saut_05");
                                phase_Anim_Saut = 4;
                            }
                        // Rise speed grows as precision drops: 0.75 units/s at 100% and 1.5
                        // units/s at 50%.
                        float posy = Mathf.MoveTowards(Coureur.transform.localPosition.y, 0.7F, (0.75F + 1.5f * (1 - Precision_Globale / 100)) * Time.deltaTime);
                        Vector3 pos2 = Coureur.transform.localPosition; pos2.y = posy; Coureur.transform.localPosition = pos2;
                        // Height fraction from resting y -0.5915797 up to 0.7, a span of
                        // 1.2915797, times half the full length. With 80%, Planche 0.3 and max
                        // 9.5, the full length is 9.5 - 1.9 - 0.3 = 7.3, and at the top this gives
                        // 3.65.
                        if (Precision_Globale < 50)
                            Longueur_Monte = ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F) * 0.5F * longueur_Saut_01;
                        else
                            Longueur_Monte = ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F) * 0.5F * (Distance_Max_Possible_Du_Saut - ((Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100)) - Planche);
                        // The shown length drives the metre, tenth and hundredth digits. The tens
                        // digit is not updated here.
                        Gestion_Obj_DistanceSuat(Longueur_Monte);
                        Gestion_Obj_DistanceSuat2(Longueur_Monte);

                        Gestion_Obj_DistanceSuat3(Longueur_Monte);
                        // MoveTowards clamps to 0.7, so this exact comparison reliably detects the
                        // top and switches to the descent.
                        if (Coureur.transform.localPosition.y == 0.7F)
                        {
                            Coureur.SendMessage("phase_Saut_06");
                            phase_Anim_Saut = 5;
                            Saut_monte = "Descente";
                        }
                    }
                    else if (Saut_monte == "Descente")
                    {
                        // Falls at 1.5 + 2 * (1 - p/100) units per second, so lower precision
                        // lands sooner.
                        float posy = Mathf.MoveTowards(Coureur.transform.localPosition.y, -0.5915797F, (1.5F + 2 * (1 - Precision_Globale / 100)) * Time.deltaTime);
                        Vector3 pos3 = Coureur.transform.localPosition; pos3.y = posy; Coureur.transform.localPosition = pos3;
                        // Mirrors the rise formula: full length minus the remaining height share
                        // of half of it. With the 7.3 example this gives 3.65 at the top, so the
                        // display continues smoothly, and 7.3 on landing.
                        if (Precision_Globale < 50)
                            Longueur_Descente = longueur_Saut_01 - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F) * 0.5F * longueur_Saut_01;
                        else
                            Longueur_Descente = Distance_Max_Possible_Du_Saut - ((Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100)) - Planche - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F) * 0.5F * (Distance_Max_Possible_Du_Saut - ((Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100)) - Planche);
                        Gestion_Obj_DistanceSuat(Longueur_Descente);
                        Gestion_Obj_DistanceSuat2(Longueur_Descente);

                        Gestion_Obj_DistanceSuat3(Longueur_Descente);
                        if (phase_Anim_Saut == 5)
                            if (Coureur.transform.localPosition.y <= 0.35F)
                            {
                                Coureur.SendMessage("phase_Saut_07");
                                phase_Anim_Saut = 6;
                            }
                        if (phase_Anim_Saut == 6)
                            if (Coureur.transform.localPosition.y <= 0F)
                            {
                                Coureur.SendMessage("phase_Saut_08");
                                phase_Anim_Saut = 7;
                            }
                        if (phase_Anim_Saut == 7)
                            if (Coureur.transform.localPosition.y <= -0.3F)
                            {
                                Coureur.SendMessage("phase_Saut_09");
                                phase_Anim_Saut = 8;
                            }
                        // Landing at resting height ends the attempt. It sends the final animation
                        // messages, stops scrolling and the attempt, recomputes the length at
                        // ground level (the full value), then shows and stores it.
                        if (Coureur.transform.localPosition.y == -0.5915797F)
                        {
                            b_arret_Sable = false;
                            Coureur.SendMessage("phase_Saut_10");
                            phase_Anim_Saut = 10;
                            Coureur.SendMessage("Fin_Saut_Long_Jump");
                            Saut_monte = "Fin";
                            Demarrer_Epreuve = false;
                            Info_Avant_Epreuve_01.SendMessage("Start_Moving");
                            if (Precision_Globale < 50)
                                Longueur_Descente = longueur_Saut_01 - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F) * 0.5F * longueur_Saut_01;
                            else
                                Longueur_Descente = Distance_Max_Possible_Du_Saut - ((Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100)) - Planche - ((0.5915797F + Coureur.transform.localPosition.y) / 1.2915797F) * 0.5F * (Distance_Max_Possible_Du_Saut - ((Distance_Max_Possible_Du_Saut) * (1 - Precision_Globale / 100)) - Planche);
                            Gestion_Obj_DistanceSuat(Longueur_Descente);
                            Gestion_Obj_DistanceSuat2(Longueur_Descente);

                            Gestion_Obj_DistanceSuat3(Longueur_Descente);
                            ResterSurEssai = true;
                            Afficher_Longueur_Saut();
                            EnregistrementDesSauts();
                        }
                    }
                }
                // The player moves by Move_Speed. The opponents move by Move_Speed_Concurrent plus
                // 0.25 and plus 0.05, so opponent 1 gains 0.2 units per second on opponent 2. The
                // opponents move only while both exist and the player has not reached the board.
                if (Move)
                {
                    float posx = Coureur.transform.position.x + Move_Speed * Time.deltaTime;
                    Vector3 pos1 = Coureur.transform.position; pos1.x = posx; Coureur.transform.position = pos1;
                    if (Runner_Concurrent_01 && Runner_Concurrent_02 && !DesynchroConcurrentsDuPlayer)
                    {
                        float posx01 = Runner_Concurrent_01.transform.position.x + (Move_Speed_Concurrent + 0.25F) * Time.deltaTime;
                        Vector3 pos2 = Runner_Concurrent_01.transform.position; pos2.x = posx01; Runner_Concurrent_01.transform.position = pos2;

                        float posx02 = Runner_Concurrent_02.transform.position.x + (Move_Speed_Concurrent + 0.05F) * Time.deltaTime;
                        Vector3 pos3 = Runner_Concurrent_02.transform.position; pos3.x = posx02; Runner_Concurrent_02.transform.position = pos3;
                    }
                }
                // Scrolls the chosen circle track left. In the tutorial the track wraps back to x
                // 8.9 once past -40, and its circles are reset to rond_Avant so they can be hit
                // again.
                if (b_arret_Sable && Cercle_01)
                {
                    float posx = Cercle_01.transform.position.x - Cercle_Speed * Time.deltaTime;
                    Vector3 pos = Cercle_01.transform.position; pos.x = posx; Cercle_01.transform.position = pos;
                    if (Tutorial)
                        if (Cercle_01.transform.position.x < -40)
                        {
                            Init_Bille_Tuto();
                            float posx1 = 8.9F;
                            Vector3 pos1 = Cercle_01.transform.position; pos1.x = posx1; Cercle_01.transform.position = pos1;
                        }
                }

                // Runs before input handling so that Cercle_En_Cours and the circle tags are
                // current for this frame's click.
                FindClosestEnemy();
                // Circle input. Three checks run in priority order (short tap, long press start,
                // long release or miss), and Clic_Traite stops a single click from being scored
                // twice.
                if (!CheckSaut && CommandeActive)
                {
                    bool Clic_Traite = false;
                    // A short tap must come from the y key or the mouse, on a circle within 2
                    // units that is not already validated or part of a long-press state.
                    if (Cercle_En_Cours != null)
                        if ((Input.GetKeyDown("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag != "rond_Avant_Long" && Cercle_En_Cours.tag != "rong_Long_En_Cours" && Cercle_En_Cours.tag != "rond_Long_En_Cours_Touch" && Cercle_En_Cours.tag != "rond_Valide_Long" && Cercle_En_Cours.tag != "rond_Avant_Long") || Input.GetMouseButtonDown(0))
                            if (Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 2 && (Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag != "rond_Long_En_Cours_Touch" && Cercle_En_Cours.tag != "rond_Valide_Long" && Cercle_En_Cours.tag != "rond_Avant_Long" && Cercle_En_Cours.tag != "rong_Long_En_Cours" && Cercle_En_Cours.tag != "rond_Avant_Long"))
                            { G_anneaux.SendMessage("Scale"); Cercle_En_Cours.tag = "rond_Valide"; Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x; if (Distance_Entre_Player_Et_Cercle > 0) Pourcentage_Precision = 100 - (Distance_Entre_Player_Et_Cercle * 100) / 2; else Pourcentage_Precision = 100 + (Distance_Entre_Player_Et_Cercle * 100) / 2;
                                // Score is 100 minus the offset times 50: 0.4 units gives 80, -1
                                // gives 50 and 2 gives 0. It is then compared with the perfect
                                // threshold.
                                if (Pourcentage_Precision >= Pourcentage_Precision_Demande)
                                {
                                    obj_Texte_Parfait.SendMessage("Sprite_Parfait");
                                    Pourcentage_Precision = 100;
                                }
                                AddSpeed(Pourcentage_Precision);
                                if (Tutorial)
                                {
                                    Compteur_Bon_Clic--;
                                    obj_Precision.SendMessage("New_Text", Compteur_Bon_Clic.ToString());
                                    // The first good tutorial tap (counter from 5 to 4) pauses the
                                    // game, shows the second tutorial sprite and starts the
                                    // one-second delay before a click may resume.
                                    if (Compteur_Bon_Clic == 4)
                                    {
                                        Tuto_01.SendMessage("Start_Moving");
                                        Tuto_01.SendMessage("NewSprite", "Tutos_01B");
                                        obj_managerButton.SendMessage("Mettre_Jeu_En_Pause_Tuto");
                                        CommandeActive = false;
                                        Timer_Phase_2_Tuto = true;
                                    }
                                }
                                Coureur.SendMessage("AddSpeed", Pourcentage_Precision);
                                Clic_Traite = true;
                            }
                    // Starting a long press. Because && binds before ||, a mouse press alone
                    // passes the first test, but the second test still needs the circle to be
                    // tagged rong_Long_En_Cours and within 10 units.
                    if (!Clic_Traite && Cercle_En_Cours != null)
                        if ((Input.GetKeyDown("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rong_Long_En_Cours" || Input.GetMouseButtonDown(0)))
                            if (Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 10 && (Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rong_Long_En_Cours"))
                            { if (!audio.isPlaying) audio.PlayOneShot(a_Ok); G_anneaux.SendMessage("Scale"); Cercle_En_Cours.SendMessage("Change_Color_Red_Long"); Cercle_En_Cours.tag = "rond_Long_En_Cours_Touch"; Clic_Traite = true; }

                    if (!Clic_Traite)
                    {
                        // While the mouse stays down on a touched long circle, hold time
                        // accumulates. Any other frame goes to release or miss handling.
                        if (Cercle_En_Cours != null && Input.GetMouseButton(0) && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch")
                            tcheck += Time.deltaTime;
                        else
                        {
                            if (Cercle_En_Cours != null)
                                if ((Input.GetKeyUp("y") && Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch" || Input.GetMouseButtonUp(0)))
                                    if (Mathf.Abs(Cercle_En_Cours.transform.position.x - position.x) <= 6 && (Cercle_En_Cours.tag != "rond_Valide" && Cercle_En_Cours.tag == "rond_Long_En_Cours_Touch"))
                                    {
                                        G_anneaux.SendMessage("Scale");
                                        Cercle_En_Cours.tag = "rond_Valide_Long";
                                        if (tcheck <= 0.5F)
                                            Pourcentage_Precision = (tcheck * 100) / 0.5F;
                                        else
                                        {
                                            Pourcentage_Precision = 100;
                                            obj_Texte_Parfait.SendMessage("Sprite_Parfait");
                                        }
                                        AddSpeed(Pourcentage_Precision);
                                        Coureur.SendMessage("AddSpeed", Pourcentage_Precision);
                                        obj_Precision.SendMessage("New_Text", Mathf.Round(Pourcentage_Precision) + "%");
                                        tcheck = 0;
                                        Cercle_En_Cours.SendMessage("FadeOut");
                                        Clic_Traite = true;
                                    }
                            // A press that matched no valid target counts as a miss. It slows the
                            // track, speeds up the opponents, adds time and tells the player to
                            // slow down.
                            if (!Clic_Traite && Cercle_En_Cours != null)
                                if ((Input.GetKeyDown("y") || Input.GetMouseButtonDown(0)))
                                {
                                    G_anneaux.SendMessage("Scale"); RemoveSpeed(); Distance_Entre_Player_Et_Cercle = Cercle_En_Cours.transform.position.x - position.x; Coureur.SendMessage("RemoveSpeed");
                                }
                        }
                    }
                }
                // Take-off. Planche is 3 times the board distance over Distance_Planche: 2 units
                // at 40 gives 0.15 m lost. Values under 0.005 and not negative become 0 with the
                // perfect animation, and negative values are kept as they are.
                if (Input.GetMouseButtonDown(0) && CheckSaut && CommandeActive && !Fin_Epreuve)
                {
                    G_anneaux.SendMessage("Scale");
                    if (!audio.isPlaying && !Fin_Epreuve) audio.PlayOneShot(a_Ok); Planche = Distance_Entre_Player_Et_Planche * 100 / Distance_Planche; Planche = 3 * Planche * 0.01F;

                    if (Planche < 0.005F && Planche >= 0)
                    {
                        obj_Texte_Parfait.animation.Play();
                        Planche = 0;
                    }
                    Fin_Epreuve = true;
                }
            }
        }

        // Ends the tutorial once the good-tap counter reaches 0. It saves the tutorial flag,
        // pauses, fades the circles and spawns the tutorial end screen. Clearing CommandeActive
        // keeps this from running again.
        if (Compteur_Bon_Clic == 0 && CommandeActive && Tutorial)
        {
            PlayerPrefs.SetInt("Tuto_Premiere_Fois", 1);
            obj_Precision.SendMessage("Back");
            obj_PatilleRestantes.renderer.enabled = false;
            PauseMode();
            CommandeActive = false;
            Coureur.SendMessage("Fin_Victoire_Course");
            Fade_Pastille();
            GameObject go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Tuto_Fin", typeof(GameObject)));
            
            Info_Pendant_Epreuve_01.SendMessage("Back");
            Vector3 pos = obj_Pause.transform.localPosition;
            pos.y = 200;
            obj_Pause.transform.localPosition = pos;
            if (obj_Ambiance_Spectateur)
                obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
        }
    }
    /// <summary>
    /// Restores the jump result flag and stops the circle scroll.
    /// </summary>
    public void Init_Saut()
    {
        b_Resultat_Mini = true;
        b_arret_Sable = false;
    }
    /// <summary>
    /// Shows the attempt's board loss, precision and length, and stores them in arr_resultat. Essai
    /// 2, 3 and 4 stand for attempts 1, 2 and 3, because DebutCourse has already incremented the
    /// counter.
    /// </summary>
    public void Afficher_Longueur_Saut()
    {
        if (Precision_Globale < 50)
        {

            if (b_Resultat_Mini)
            {
                longueur_Saut = Longueur_Descente;
                b_Resultat_Mini = false;
            }
        }
        else
            if (b_Resultat_Mini)
            longueur_Saut = Longueur_Descente;
        Info_Apres_Epreuve_01.SendMessage("Start_Moving");
        Info_Apres_Epreuve_02.SendMessage("Start_Moving");
        // Rounded to centimetres: 0.347 becomes 0.35.
        float ran = Mathf.Round(Planche * 100) / 100;
        obj_Distance_Planche.SendMessage("New_Text", ran.ToString() + "m"); if (Essai == 2) arr_resultat[0] = ran; if (Essai == 3) arr_resultat[3] = ran; if (Essai == 4) arr_resultat[6] = ran;
        obj_Precision_Saut.SendMessage("New_Text", Mathf.Round(Precision_Globale) + "%"); if (Essai == 2) arr_resultat[1] = Mathf.Round(Precision_Globale); if (Essai == 3) arr_resultat[4] = Mathf.Round(Precision_Globale); if (Essai == 4) arr_resultat[7] = Mathf.Round(Precision_Globale);
        ran = Mathf.Round(longueur_Saut * 100) / 100;

        // A jump marked as bitten shows "Mordu" and stores 0 as its length, so it can never be the
        // best of the three.
        if (!b_mordue)
        {
            if (Essai == 2)
            {
                obj_Longueur_Saut_essai_01.SendMessage("New_Text", ran.ToString() + "m");
                arr_resultat[2] = Mathf.Round(longueur_Saut * 100) / 100;
            }
            if (Essai == 3)
            {
                obj_Longueur_Saut_essai_02.SendMessage("New_Text", ran.ToString() + "m"); arr_resultat[5] = Mathf.Round(longueur_Saut * 100) / 100;
            }
            if (Essai == 4)
            {
                obj_Longueur_Saut_essai_03.SendMessage("New_Text", ran.ToString() + "m"); arr_resultat[8] = Mathf.Round(longueur_Saut * 100) / 100;
            }
            ResterSurEssai = true;
        }
        else
        {
            if (Essai == 2)
            {
                obj_Longueur_Saut_essai_01.SendMessage("New_Text", "Mordu");
                arr_resultat[2] = 0;
            }
            if (Essai == 3)
            {
                obj_Longueur_Saut_essai_02.SendMessage("New_Text", "Mordu"); arr_resultat[5] = 0;
            }
            if (Essai == 4)
            {
                obj_Longueur_Saut_essai_03.SendMessage("New_Text", "Mordu"); arr_resultat[8] = 0;
            }
            ResterSurEssai = true;
        }
        // Best of the three stored lengths: with 5.1, 0 (bitten) and 5.4, slot 9 becomes 5.4. A
        // tie with the third jump keeps the third.
        if (Essai == 4)
        {
            float higher = 0;
            if (arr_resultat[2] > arr_resultat[5])
                higher = arr_resultat[2];
            else
                higher = arr_resultat[5];
            if (arr_resultat[8] >= higher)
                higher = arr_resultat[8];
            arr_resultat[9] = higher;
        }
    }
    /// <summary>
    /// Leaves the starting block in two 0.5-unit steps 0.2 s apart, then switches the player to the
    /// running animation.
    /// </summary>
    public IEnumerator Coureur_Sort_Starting_Block()
    {
        Coureur.SendMessage("Anim_Go");
        float posx = Coureur.transform.position.x + 0.5F;
        Vector3 pos1 = Coureur.transform.position; pos1.x = posx; Coureur.transform.position = pos1;
        yield return new WaitForSeconds(0.2f);
        float posx1 = Coureur.transform.position.x + 0.5F;
        Vector3 pos2 = Coureur.transform.position; pos2.x = posx1; Coureur.transform.position = pos2;
        Coureur.SendMessage("Anim_Run");
    }

    /// <summary>
    /// Rewards a hit. The score sum is increased by the Pourcentage_Precision field, which holds
    /// the same value as the argument in every call here. The track speeds up by 0.2 * p/100, and
    /// opponent 1 is slowed unless this is the final.
    /// </summary>
    public void AddSpeed(float clic_precision)
    {
        Pourcentage_Vitesse_Max_Avant_Saut += Pourcentage_Precision;
        if (!audio.isPlaying) audio.PlayOneShot(a_Ok);
        // The clamp applies only on the next call, so 11.9 plus a 100% hit reaches 12.1 before
        // being pulled back to 12.
        if (Cercle_Speed > 12)
            Cercle_Speed = 12;
        else
            if (Cercle_Speed <= 12)
        {
            Cercle_Speed += 0.2F * clic_precision * 0.01F;
            // Without opponent 1, difference keeps its last value. A lead under 2.5 units slows
            // the opponents by 0.02, trailing slows them by 0.05, and Offset_Boost is added to
            // either.
            if (Runner_Concurrent_01) difference = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
            if (difference < 2.5F && difference > 0)
            {
                if (!finale) Move_Speed_Concurrent -= 0.02F + Offset_Boost;
            }
            else if (difference <= 0)
            {
                if (!finale) Move_Speed_Concurrent -= 0.05F + Offset_Boost;
            }
        }
    }
    /// <summary>
    /// Penalises a miss. The wrong sound plays at most once per Lose_Timer window and not while the
    /// tutorial counter is 4. The track slows by 0.2 while above 7, the opponents gain speed by
    /// tier, and Chrono grows by Chrono_Ajout.
    /// </summary>
    public void RemoveSpeed()
    {
        if (!b_Lose_Timer)
        {
            b_Lose_Timer = true;
            if (!audio.isPlaying && Compteur_Bon_Clic != 4) audio.PlayOneShot(a_Wrong);
        }
        if (Cercle_Speed > 12)
        {
            Cercle_Speed = 12;
            if (Runner_Concurrent_01) difference = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;
            // Opponent boost by the player's lead over opponent 1: more than 2 units adds 0.5,
            // more than 1 adds 0.3, more than 0.5 adds 0.2 and more than 0 adds 0.1. A player who
            // is behind gives no boost.
            if (difference > 2) Move_Speed_Concurrent += Move_Boost_Concurrent_1; else if (difference > 1) Move_Speed_Concurrent += Move_Boost_Concurrent_2; else if (difference > 0.5f) Move_Speed_Concurrent += Move_Boost_Concurrent_3; else if (difference > 0) Move_Speed_Concurrent += Move_Boost_Concurrent_4;
        }
        else if (Cercle_Speed <= 12)
        {
            if (Cercle_Speed > 7)
                Cercle_Speed -= 0.2F;
            if (Runner_Concurrent_01) difference = Coureur.transform.position.x - Runner_Concurrent_01.transform.position.x;

            if (difference > 2) Move_Speed_Concurrent += Move_Boost_Concurrent_1; else if (difference > 1) Move_Speed_Concurrent += Move_Boost_Concurrent_2; else if (difference > 0.5f) Move_Speed_Concurrent += Move_Boost_Concurrent_3; else if (difference > 0) Move_Speed_Concurrent += Move_Boost_Concurrent_4;
        }
        Chrono += Chrono_Ajout;
    }
    /// <summary>
    /// Extra slowdown added to each AddSpeed adjustment. FindClosestEnemy sets it to 0.5 when a
    /// circle named Offset_Boost becomes current.
    /// </summary>
    public float Offset_Boost;
    public float Move_Boost_Concurrent_1 = 0.5f; public float Move_Boost_Concurrent_2 = 0.3f; public float Move_Boost_Concurrent_3 = 0.2f; public float Move_Boost_Concurrent_4 = 0.1f;
    /// <summary>
    /// Stops the circle scroll and the running attempt, which sends Update back to waiting for a
    /// click.
    /// </summary>
    public void StopSable()
    {

        b_arret_Sable = false;
        Demarrer_Epreuve = false;

    }
    /// <summary>
    /// Computes the final precision and board loss with the same formulas as the take-off click,
    /// shows the pre-attempt info and clears the descent length.
    /// </summary>
    public void Resultat()
    {
        Precision_Globale = Pourcentage_Vitesse_Max_Avant_Saut / nombre_De_Pastille_Dans_Le_Niveau;
        Planche = Distance_Entre_Player_Et_Planche * 100 / Distance_Planche;
        Planche = 3 * Planche * 0.01f;
        if (Planche < 0.005F && Planche >= 0)
        {
            obj_Texte_Parfait.animation.Play();
            Planche = 0;
        }
        Info_Avant_Epreuve_01.SendMessage("Start_Moving");
        Longueur_Descente = 0;
    }
    /// <summary>
    /// finale suppresses the opponent slowdown in AddSpeed. difference holds the player's lead over
    /// opponent 1 from the last speed change.
    /// </summary>
    public bool finale; public float difference;
    /// <summary>
    /// Guards the finish trigger so the timer and the Arrivee messages happen once.
    /// </summary>
    public bool unFoisSeulement = true;
    public GameObject obj_Doigt;
    /// <summary>
    /// Besides choosing the current circle, this measures the board distance, handles the finish,
    /// updates the race clock digits and moves circles through their tag states: waiting, current,
    /// missed and validated, for short and long circles.
    /// </summary>
    public void FindClosestEnemy()
    {
        if (obj_Planche)
            Distance_Entre_Player_Et_Planche = obj_Planche.transform.position.x - position.x;

        // At or past the board the opponents stop. Strictly past it, and when not jumping, the
        // circle UI fades and the finish timer starts once.
        if (Distance_Entre_Player_Et_Planche <= 0)
        {
            DesynchroConcurrentsDuPlayer = true;
            if (Distance_Entre_Player_Et_Planche < 0 && !Fin_Epreuve)
            {
                Mire.SendMessage("FadeOut");
                G_anneaux.SendMessage("FadeOut");
                if (rail_01)
                {
                    rail_01.SendMessage("FadeOut");
                    rail_02.SendMessage("FadeOut");
                }
                if (unFoisSeulement)
                {
                    b_Timer_Fin_Course = true;
                    if (Runner_Concurrent_01)
                        Runner_Concurrent_01.SendMessage("Arrivee");
                    if (Runner_Concurrent_02)
                        Runner_Concurrent_02.SendMessage("Arrivee");
                    unFoisSeulement = false;
                }
            }
            // Sent every frame after the board: the player gets the losing finish when behind
            // opponent 1 in local x, otherwise the winning one, except in the tutorial.
            if (Runner_Concurrent_01 && Coureur.transform.localPosition.x - Runner_Concurrent_01.transform.localPosition.x < 0)
            {
                Coureur.SendMessage("Fin_Si_Mordu");

            }
            else if (!Tutorial)
                Coureur.SendMessage("Fin_Victoire_Course");
        }
        else if (!WaitStartTime)
        {
            Chrono += Time.deltaTime;
            Conversion_Chrono = Chrono * MeilleursTempsPossibleSiCentpourCent / 10.9F;
            Conversion_Chrono = Mathf.Floor(Conversion_Chrono * 100) / 100;

            Gestion_Obj_DistanceSuat0(Conversion_Chrono);

            Gestion_Obj_DistanceSuat(Conversion_Chrono);
            Gestion_Obj_DistanceSuat2(Conversion_Chrono);

            Gestion_Obj_DistanceSuat3(Conversion_Chrono);
        }

        GameObject[] enemies = null;
        enemies = GameObject.FindGameObjectsWithTag("rond_Avant");

        // The last close rond_Avant circle found becomes current. Circles named Final_Course or
        // Offset_Boost also set their flags.
        foreach (GameObject cercles in enemies)
        {
            position = transform.position;
            Vector3 diff = cercles.transform.position - position;
            curDistance = diff.sqrMagnitude;
            if (curDistance <= distance)
            {
                if (obj_Doigt)

                    obj_Doigt.SendMessage("NewAnim", ("Doigt_Tap"));
                Cercle_En_Cours = cercles;
                cercles.SendMessage("Change_Color_Red"); if (cercles.name == "Final_Course") b_Offset_Final_Course = true; if (cercles.name == "Offset_Boost") Offset_Boost = 0.5f;
            }
        }
        enemies = GameObject.FindGameObjectsWithTag("rond_Rouge");
        // A rond_Rouge circle that has drifted beyond 4 times distance without a hit counts as a
        // miss and is marked validated so it is penalised only once. Fin_De_Course is exempt.
        foreach (GameObject cercles in enemies)
        {
            position = transform.position;
            Vector3 diff = cercles.transform.position - position;
            curDistance = diff.sqrMagnitude;

            if (curDistance > 4 * distance)
                if (cercles.name != "Fin_De_Course")
                {

                    RemoveSpeed();
                    cercles.tag = "rond_Valide";
                }

        }
        enemies = GameObject.FindGameObjectsWithTag("rond_Avant_Long");

        // A waiting long circle within 10 times distance becomes current and is tagged
        // rong_Long_En_Cours, which the long-press input checks for.
        foreach (GameObject cercles in enemies)
        {
            position = transform.position;
            Vector3 diff = cercles.transform.position - position;
            curDistance = diff.sqrMagnitude;
            if (curDistance <= distance * 10)
            {
                Cercle_En_Cours = cercles;
                cercles.tag = "rong_Long_En_Cours";

            }
        }
        enemies = GameObject.FindGameObjectsWithTag("rong_Long_En_Cours");
        // A current long circle that reaches a squared distance under 1.5 without being pressed
        // counts as a miss and fades out.
        foreach (GameObject cercles in enemies)
        {
            position = transform.position;
            Vector3 diff = cercles.transform.position - position;
            curDistance = diff.sqrMagnitude;
            if (Cercle_En_Cours != null)
                if (Cercle_En_Cours.name == cercles.name && curDistance < 1.5f)
                    if (cercles.name != "Fin_De_Course")
                    {
                        cercles.SendMessage("Change_Color_Red_Long");
                        RemoveSpeed();
                        cercles.tag = "rond_Valide_Long";
                        cercles.SendMessage("FadeOut");
                    }

        }
        enemies = GameObject.FindGameObjectsWithTag("rond_Long_En_Cours_Touch");
        // A touched long circle that gets farther than squared distance 10 before release counts
        // as a miss and fades out.
        foreach (GameObject cercles in enemies)
        {
            position = transform.position;
            Vector3 diff = cercles.transform.position - position;
            curDistance = diff.sqrMagnitude;
            if (Cercle_En_Cours != null)
                if (Cercle_En_Cours.name == cercles.name && curDistance > 10)
                    if (cercles.name != "Fin_De_Course")
                    {
                        cercles.SendMessage("Change_Color_Red_Long");
                        RemoveSpeed();
                        cercles.SendMessage("FadeOut");
                        cercles.tag = "rond_Valide_Long";
                    }

        }

    }

    /// <summary>
    /// Resets all per-attempt state before the second or third attempt. It puts the player back at
    /// x -3 and the track at x 10.3, clears the displayed length and recolours used circles white.
    /// Essai here is still the number of the attempt about to start.
    /// </summary>
    public void Init_Essai()
    {
        // Attempt number display: 2 or 3 on the first digit object and 0 on the second.
        if (Essai == 2)
        {
            obj_Num_Essai_01.SendMessage("Nouvel_Essai_Texte", 2);
            obj_Num_Essai_02.SendMessage("Nouvel_Essai_Texte", 0);
        }
        if (Essai == 3)
        {
            obj_Num_Essai_01.SendMessage("Nouvel_Essai_Texte", 3);
            obj_Num_Essai_02.SendMessage("Nouvel_Essai_Texte", 0);
        }

        CommandeActive = false;
        Fleche_Rouge.SendMessage("InitTransparence");
        Mire.SendMessage("InitTransparence");
        G_anneaux.SendMessage("InitTransparence");
        obj_Chiffre_Metre.SendMessage("Change_Chiffre", 0);
        obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 0);
        obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 0);
        Info_Apres_Epreuve_01.SendMessage("Back");
        Info_Apres_Epreuve_02.SendMessage("Back");
        b_mordue = false;
        oneTimeAudio = true;
        Vector3 pos = Cercle_01.transform.localPosition; pos.x = 10.3F; Cercle_01.transform.localPosition = pos;
        Vector3 pos1 = Coureur.transform.localPosition; pos1.x = -3; Coureur.transform.localPosition = pos1;
        Coureur.SendMessage("Idle_Saut");
        Saut_monte = "Monte";
        b_arret_Sable = true;
        phase_Anim_Saut = 0;
        for (int i = 0; i < arr.Length; i++)
            arr[i] = 0;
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
        phase_Anim_Saut = 0;
        b_arret_Sable = true;
        // Left false so DebutCourse, which runs right after this, is what starts the attempt.
        Demarrer_Epreuve = false;

        GameObject[] enemies2 = null;
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Rouge");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("Change_Color_White");
        }
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Valide");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("Change_Color_White");
        }
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Valide_Long");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("Change_Color_White_Long");
        }
    }
    /// <summary>
    /// Used when the tutorial track wraps. Missed and validated short circles are whitened and
    /// tagged rond_Avant again so the loop can be replayed. Long circles are left as they are.
    /// </summary>
    public void Init_Bille_Tuto()
    {
        GameObject[] enemies2 = null;
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Rouge");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("Change_Color_White");
            cercles.tag = "rond_Avant";
        }
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Valide");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("Change_Color_White");
            cercles.tag = "rond_Avant";
        }
    }
    /// <summary>
    /// Fades every short circle still in the scene. The target ring, ring graphic and rails fade
    /// only from inside these loops, so with no such circles they are left visible.
    /// </summary>
    public void Fade_Pastille()
    {
        GameObject[] enemies2 = null;
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Rouge");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("FadeOut"); Mire.SendMessage("FadeOut");
            G_anneaux.SendMessage("FadeOut");
            if (rail_01)
            {
                rail_01.SendMessage("FadeOut");
                rail_02.SendMessage("FadeOut");
            }
        }
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Valide");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("FadeOut");
            Mire.SendMessage("FadeOut");
            G_anneaux.SendMessage("FadeOut");
            if (rail_01)
            {
                rail_01.SendMessage("FadeOut");
                rail_02.SendMessage("FadeOut");
            }
        }
        enemies2 = GameObject.FindGameObjectsWithTag("rond_Avant");

        foreach (GameObject cercles in enemies2)
        {
            cercles.SendMessage("FadeOut");
            Mire.SendMessage("FadeOut");
            G_anneaux.SendMessage("FadeOut");
            if (rail_01)
            {
                rail_01.SendMessage("FadeOut");
                rail_02.SendMessage("FadeOut");
            }
        }


    }
    public GameObject obj_Chiffre_Dixaine_Seconde;
    public GameObject obj_Chiffre_Metre;
    public GameObject obj_Chiffre_Dixieme;
    public GameObject obj_Chiffre_Centieme;
    public GameObject obj_Music;
    /// <summary>
    /// Tens-of-seconds digit. A value of 100 or more, or a negative one, maps outside 0 to 9 and
    /// sends nothing, so the digit keeps its last state.
    /// </summary>
    public void Gestion_Obj_DistanceSuat0(float chiffre)
    {
        float chif = Mathf.Floor((chiffre) / 10f);
        if (chif == 0)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 0);
        else if (chif == 1)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 1);
        else if (chif == 2)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 2);
        else if (chif == 3)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 3);
        else if (chif == 4)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 4);
        else if (chif == 5)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 5);
        else if (chif == 6)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 6);
        else if (chif == 7)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 7);
        else if (chif == 8)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 8);
        else if (chif == 9)
            obj_Chiffre_Dixaine_Seconde.SendMessage("Change_Chiffre", 9);

    }
    /// <summary>
    /// Units digit, from Floor(value) % 10. Negative inputs give a negative remainder and send
    /// nothing. For 7.5 this sends 7.
    /// </summary>
    public void Gestion_Obj_DistanceSuat(float chiffre)
    {
        float chif = Mathf.Floor(chiffre) % 10f;
        if (chif == 0)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 0);
        else if (chif == 1)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 1);
        else if (chif == 2)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 2);
        else if (chif == 3)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 3);
        else if (chif == 4)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 4);
        else if (chif == 5)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 5);
        else if (chif == 6)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 6);
        else if (chif == 7)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 7);
        else if (chif == 8)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 8);
        else if (chif == 9)
            obj_Chiffre_Metre.SendMessage("Change_Chiffre", 9);
    }
    /// <summary>
    /// Tenths digit, from Floor(value * 10) % 10. For 7.5 this sends 5.
    /// </summary>
    public void Gestion_Obj_DistanceSuat2(float chiffre)
    {
        float chif = Mathf.Floor(chiffre * 10) % 10f;
        if (chif == 0)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 0);
        else if (chif == 1)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 1);
        else if (chif == 2)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 2);
        else if (chif == 3)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 3);
        else if (chif == 4)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 4);
        else if (chif == 5)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 5);
        else if (chif == 6)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 6);
        else if (chif == 7)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 7);
        else if (chif == 8)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 8);
        else if (chif == 9)
            obj_Chiffre_Dixieme.SendMessage("Change_Chiffre", 9);

    }
    /// <summary>
    /// Hundredths digit, from Floor(value * 100) % 10. For 7.5 this sends 0.
    /// </summary>
    public void Gestion_Obj_DistanceSuat3(float chiffre)
    {
        float chif = Mathf.Floor(chiffre * 100) % 10f;
        if (chif == 0)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 0);
        else if (chif == 1)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 1);
        else if (chif == 2)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 2);
        else if (chif == 3)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 3);
        else if (chif == 4)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 4);
        else if (chif == 5)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 5);
        else if (chif == 6)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 6);
        else if (chif == 7)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 7);
        else if (chif == 8)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 8);
        else if (chif == 9)
            obj_Chiffre_Centieme.SendMessage("Change_Chiffre", 9);

    }
    public void EnregistrementDesSauts()
    {
    }
    /// <summary>
    /// Saves the race time, shows the results and picks the next hub. Qualifying means a time at or
    /// under the target outside the final, or first place in the final.
    /// </summary>
    public void Fin_De_La_Course()
    {
        obj_Music = GameObject.Find("Music_Zen");
        CommandeActive = false;
        PlayerPrefs.SetFloat("Temps_Course_EnCours", Conversion_Chrono);
        GameObject go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Resultat_Epreuve_Course", typeof(GameObject)));
        if (
             (Conversion_Chrono <= PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours") &&
         PlayerPrefs.GetString("Epreuve_En_Cours") != "Finale_Course") || (PlayerPrefs.GetString("Resultat") == "Premier" && PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Course"))
        {

            // The key is the event name plus "_Unlock". If that key is missing or "Non", the coach
            // challenge hub opens directly and the counter is reset.
            if (!PlayerPrefs.HasKey(PlayerPrefs.GetString("Epreuve_En_Cours") + "_Unlock") || PlayerPrefs.GetString(PlayerPrefs.GetString("Epreuve_En_Cours") + "_Unlock") == "Non")
            {
                go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
                PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game", 0);
            }

            else
            {
                // Otherwise a qualifying run adds 2 to the counter and a failed one adds 1.
                // Reaching 3 opens the coach hub and resets the counter, so a counter of 1
                // followed by a qualifying run gives 3 and opens it.
                PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game", PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game") + 2);

                if (PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game") >= 3)
                {
                    go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
                    PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game", 0);
                }
                else
                    go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));


            }
            PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Oui");
            go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Confetti", typeof(GameObject)));

        }
        else
        {
            PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Non");
            PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game", PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game") + 1);
            if (PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game") >= 3)
            {
                go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Le_Defi_Du_Coach", typeof(GameObject)));
                PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game", 0);
            }
            else
                go = (GameObject)Instantiate(Resources.Load("Structure_Jeu/Hub_Fin_De_Partie", typeof(GameObject)));


        }
        Info_Pendant_Epreuve_01.SendMessage("Back");
        Vector3 pos = obj_Pause.transform.localPosition;
        pos.y = 200;
        obj_Pause.transform.localPosition = pos;
        if (obj_Ambiance_Spectateur)
            obj_Ambiance_Spectateur.SendMessage("FadeOut2", 0.2f);
    }

    /// <summary>
    /// Sends sprite suffixes from fixed tables keyed by PersoSelectionne. The tutorial sets only
    /// the player, and race rounds also set both opponents, always with suffixes different from the
    /// player's. A selection outside 0 to 5 sends nothing.
    /// </summary>
    public void ChargementPersonnage()
    {
        if (Tutorial)

        {

            if (PlayerPrefs.GetInt("PersoSelectionne") == 0)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 1)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 2)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 3)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 4)
            {

                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 5)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
            }

        }
        // Each round has its own opponent pairing per character. If the tutorial flag is set and a
        // round is also stored, both blocks run and the later one sets the player again.
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Course")
        {
            if (PlayerPrefs.GetInt("PersoSelectionne") == 0)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 1)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 2)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 3)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 4)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 5)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
            }
        }

        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Course")
        {
            if (PlayerPrefs.GetInt("PersoSelectionne") == 0)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 1)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 2)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 3)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 4)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 5)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
            }
        }
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Course")
        {
            if (PlayerPrefs.GetInt("PersoSelectionne") == 0)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 1)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 2)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 3)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 4)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_J");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_C");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
            }
            if (PlayerPrefs.GetInt("PersoSelectionne") == 5)
            {
                Coureur.SendMessage("Load_SpiteAnimation_Collec_Course", "_F");
                Runner_Concurrent_01.SendMessage("Load_SpiteAnimation_Collec_Course", "_S");
                Runner_Concurrent_02.SendMessage("Load_SpiteAnimation_Collec_Course", "_N");
            }
        }
        // Finds the loading overlay again and sends Back to it. Update then waits for the overlay
        // to sit at local y 11 before accepting the first start click.
        obj_Loading = GameObject.Find("Loading");
        obj_Loading.SendMessage("Back");
    }
}
