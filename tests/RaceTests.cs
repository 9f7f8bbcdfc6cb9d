/*
 * Exercises the race scenes through the Engine and Play harness: Scenar_Course from the start
 * click through pastille taps to saved results, the Init_Tableau_Score_Course results table, and
 * Scenar_Course_Old. The Race and Results helpers build the shared setup. Each test adjusts fields
 * or PlayerPrefs, then advances time with Play.Run, Play.RunUntil, Play.Click and Engine.Frame.
 * Assertions read the messages recorded by Play.Sent, the clone counts from Play.Count, and the
 * PlayerPrefs the scene writes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so Engine.Reset runs before each one.
    /// </summary>
    public RaceTests() { Engine.Reset(); }

    // The race as its scene holds it: the scenario rides with the runner, the finish far ahead.
    static Scenar_Course Race(float finishX)
    {
        new GameObject("Music_Zen");
        new GameObject("Loading").transform.localPosition = new Vector3(0, 11, 0);
        Scenar_Course race = new GameObject("Scenar_Course").AddComponent<Scenar_Course>();
        race.gameObject.AddComponent<AudioSource>();
        Play.Wire(race);
        // No pastille is current at the start, which lets tests wait for Cercle_En_Cours to become
        // non-null as the sign that the runner has reached one.
        race.Cercle_En_Cours = null;
        race.transform.parent = race.Coureur.transform;
        // All three planches sit on the finish line, which is what
        // Distance_Entre_Player_Et_Planche is measured against when a test waits for it to go
        // negative.
        foreach (GameObject planche in new[] { race.obj_Planche_01, race.obj_Planche_02, race.obj_Planche_03 })
            planche.transform.position = new Vector3(finishX, 0, 0);
        race.Move_Speed = 5;
        Pastille(finishX).name = "Fin_De_Course";
        // A tenth of a second runs before the race is returned, so the scene's own start-up has
        // already happened when a test overwrites its fields.
        Play.Run(0.1f);
        return race;
    }

    /// <summary>
    /// Internal so SwimmingTests can build pastilles the same way.
    /// </summary>
    internal static GameObject Pastille(float x)
    {
        GameObject pastille = new GameObject("Pastille");
        pastille.AddComponent<Pastille>();
        // rond_Avant is the untouched state: tests watch it become rond_Valide, and Init_Essai is
        // expected to bring it back.
        pastille.tag = "rond_Avant";
        pastille.transform.position = new Vector3(x, 0, 0);
        return pastille;
    }

    [Fact]
    public void A_pastille_passed_untouched_costs_speed_once_and_a_new_trial_rearms_it()
    {
        Scenar_Course race = Race(100);
        // With Chrono_Ajout at 50, the assertion below bounds Chrono between 50 and 52, covering
        // the added 50 plus the elapsed time.
        race.Chrono_Ajout = 50;
        GameObject pastille = Pastille(1.5f);

        // This click only starts the race, and the pastille at x 1.5 is then run past without any
        // tap.
        Play.Click(0, 0);
        Play.Run(1.5f);

        Assert.Equal("rond_Valide", pastille.tag);
        Assert.InRange(race.Chrono, 50, 52);

        race.SendMessage("Init_Essai");
        Assert.Equal("rond_Avant", pastille.tag);
    }

    [Fact]
    public void A_qualifying_race_from_the_start_click_to_the_results()
    {
        // Both prefs are set before Race so the scene reads them at start-up, and the intro text
        // asserted below shows the qualifying time.
        PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Course");
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 14.1f);
        Scenar_Course race = Race(20);
        race.nombre_De_Pastille_Dans_Le_Niveau = 1;
        GameObject pastille = Pastille(5);
        GameObject longue = Pastille(12);
        // The second pastille is retagged as a long one, which the test later holds down for
        // rather than taps.
        longue.tag = "rond_Avant_Long";
        Assert.Equal(new[] { "14.1 s" }, Play.Sent("obj_Intro_Qualif", "New_Text").ToArray());

        Play.Click(0, 0);
        Assert.True(race.Demarrer_Epreuve);
        Play.RunUntil(() => race.Cercle_En_Cours != null);
        float opponent = race.Runner_Concurrent_01.transform.position.x;
        Assert.True(opponent > 0);
        // The tap lands while the first pastille is current, so it is validated, sends exactly one
        // AddSpeed, records a precision and lifts Cercle_Speed above the Move_Speed of 5.
        Play.Click(0, 0);
        Assert.Equal("rond_Valide", pastille.tag);
        Assert.Single(Play.Sent("Coureur", "AddSpeed"));
        Assert.True(race.Pourcentage_Vitesse_Max_Avant_Saut > 0);
        Assert.True(race.Cercle_Speed > 5);
        Play.RunUntil(() => race.Cercle_En_Cours == longue);
        // Holding for 0.12 s on the long pastille is expected to report 20% on obj_Precision.
        Play.Hold(0.12f);
        Assert.Equal("20%", Play.Sent("obj_Precision", "New_Text").Last());

        Play.RunUntil(() => race.Distance_Entre_Player_Et_Planche < 0);
        // No result is saved at the moment the runner passes the planche; it appears only after
        // the 1.1 s that follows.
        Assert.False(PlayerPrefs.HasKey("Resultat"));
        Play.Run(1.1f);
        float time = PlayerPrefs.GetFloat("Temps_Course_EnCours");
        Assert.InRange(time, 3, 5);
        // Each digit display gets one digit of the time: for 3.74 s, (int)3.74 % 10 gives "3" for
        // metres and (int)37.4 % 10 gives "7" for tenths.
        Assert.Equal(((int)time % 10).ToString(), Play.Sent("obj_Chiffre_Metre", "Change_Chiffre").Last());
        Assert.Equal(((int)(time * 10) % 10).ToString(), Play.Sent("obj_Chiffre_Dixieme", "Change_Chiffre").Last());
        Assert.Equal("Premier", PlayerPrefs.GetString("Resultat"));
        Assert.Equal(race.Pourcentage_Vitesse_Max_Avant_Saut, PlayerPrefs.GetFloat("Precision_Globale_Course_En_Cours"));
        // The run beats the 14.1 s qualifying time, so the level is marked qualified, the coach
        // hub opens and the mini-game counter stays at 0.
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
        Assert.Equal(1, Play.Count("Resultat_Epreuve_Course(Clone)"));
        Assert.Equal(1, Play.Count("Hub_Le_Defi_Du_Coach(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game"));
        Assert.Equal(200, race.obj_Pause.transform.localPosition.y);
    }

    [Fact]
    public void A_slow_race_fails_and_counts_towards_the_coach()
    {
        PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Course");
        // A 2 s qualifying time with opponents at speed 10 guarantees a loss; the counter starting
        // at 1 shows the failure adds one.
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 2);
        PlayerPrefs.SetInt("Compteur_Pour_Avoir_Un_Mini_Game", 1);
        Scenar_Course race = Race(20);
        race.Move_Speed_Concurrent = 10;

        Play.Click(0, 0);
        Play.RunUntil(() => PlayerPrefs.HasKey("Resultat"));

        Assert.Equal("Troisieme", PlayerPrefs.GetString("Resultat"));
        Assert.Equal("Non", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
        Assert.Equal(2, PlayerPrefs.GetInt("Compteur_Pour_Avoir_Un_Mini_Game"));
        Assert.Equal(1, Play.Count("Hub_Fin_De_Partie(Clone)"));
        Assert.Equal(0, Play.Count("Hub_Le_Defi_Du_Coach(Clone)"));
    }

    [Fact]
    public void The_tutorial_ends_after_five_good_taps_with_a_pause_after_the_first()
    {
        Scenar_Course race = Race(1000);
        race.Tutorial = true;
        // The runner stands still and b_arret_Sable is set, so the pastilles parented under
        // Cercle_02 are reached by the scene's own handling rather than by Move_Speed.
        race.Move_Speed = 0;
        race.b_arret_Sable = true;
        // Pointing Cercle_03 and Cercle_04 at Cercle_02 means whichever circle the tutorial
        // selects holds the same five pastilles, at x 4, 7, 10, 13 and 16.
        race.Cercle_03 = race.Cercle_04 = race.Cercle_02;
        GameObject starter = new GameObject("Starter");
        // A 100 s clip keeps the starter playing for the rest of the test once it starts, so
        // isPlaying shows whether the pause has been lifted.
        starter.AddComponent<AudioSource>().clip = new AudioClip { length = 100 };
        // The remaining-pastilles display needs a Renderer so the end of the tutorial can be
        // checked by its disabled renderer.
        race.obj_PatilleRestantes.AddComponent<Renderer>();
        Manage_Button buttons = new GameObject("Boutons").AddComponent<Manage_Button>();
        buttons.obj_manger_Jeu = race.gameObject;
        buttons.obj_Player = race.Coureur;
        race.obj_managerButton = buttons.gameObject;
        for (int i = 0; i < 5; i++)
        {
            Pastille(4 + 3 * i).transform.parent = race.Cercle_02.transform;
        }

        // The first click pauses the tutorial with the starter silent; a click after 1.1 s resumes
        // it and starts the starter.
        Play.Click(0, 0);
        Engine.Frame(0.02f);
        Assert.True(race.b_Mode_Pause);
        Assert.False(starter.audio.isPlaying);
        Play.Run(1.1f);
        Play.Click(0, 0);
        Assert.False(race.b_Mode_Pause);
        Assert.True(starter.audio.isPlaying);

        for (int tap = 0; tap < 5; tap++)
        {
            // A pastille turning rond_Rouge is the cue that the tap is due; only the first good
            // tap triggers another pause, with CommandeActive off until the next click.
            Play.RunUntil(() => race.Cercle_En_Cours != null && race.Cercle_En_Cours.tag == "rond_Rouge");
            Play.Click(0, 0);
            if (tap == 0)
            {
                Assert.True(race.b_Mode_Pause);
                Assert.False(race.CommandeActive);
                Play.Run(1.1f);
                Play.Click(0, 0);
                Assert.False(race.b_Mode_Pause);
            }
        }

        // After the fifth good tap the counter is back at 0, the first-time flag is stored,
        // Tuto_Fin is created once and the display is hidden.
        Assert.Equal(0, race.Compteur_Bon_Clic);
        Assert.Equal(1, PlayerPrefs.GetInt("Tuto_Premiere_Fois"));
        Assert.Equal(1, Play.Count("Tuto_Fin(Clone)"));
        Assert.False(race.obj_PatilleRestantes.renderer.enabled);
    }

    /// <summary>
    /// Seeds every pref the results screen reads, then passes the clone name to Play.Results; the
    /// player's time of 12.5 s is the one tested against the best score.
    /// </summary>
    static Init_Tableau_Score_Course Results(string epreuve, string resultat)
    {
        PlayerPrefs.SetString("Epreuve_En_Cours", epreuve);
        PlayerPrefs.SetString("Resultat", resultat);
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 14.1f);
        PlayerPrefs.SetFloat("Temps_Course_EnCours", 12.5f);
        PlayerPrefs.SetFloat("Distance_Player_Ordi_01_En_Cours", 2);
        PlayerPrefs.SetFloat("Distance_Player_Ordi_02_En_Cours", 4);
        return Play.Results<Init_Tableau_Score_Course>("Resultat_Epreuve_Course(Clone)");
    }

    [Fact]
    public void The_race_results_order_the_rows_save_the_best_and_unlock_the_next_event()
    {
        Init_Tableau_Score_Course results = Results("Qualif_Course", "Deuxieme");

        // For a second place, the rows are ordered opponent, player, opponent, and each row's time
        // is checked against the player's 12.5 s.
        Assert.Equal(new[] { "Ordi1", "Joueur", "Ordi2" }, new[] { "obj_Nom_01", "obj_Nom_02", "obj_Nom_03" }.Select(n => Play.Sent(n, "New_Text").Single()));
        Assert.Equal(new[] { "12.8", "12.5", "13.1" }, new[] { "obj_Temps_01", "obj_Temps_02", "obj_Temps_03" }.Select(n => Play.Sent(n, "New_Text").Single()));
        Assert.Equal(12.5f, PlayerPrefs.GetFloat("Best_Score_Course"));
        Assert.True(results.obj_Record.animation.isPlaying);
        Assert.True(results.obj_Qualifie.renderer.enabled);
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Course_Unlock"));
        Assert.Same(results.a_Victoire, results.audio.clip);
        Assert.False(GameObject.Find("Music_Zen").audio.isPlaying);
        // Music_Zen stays silent while the victory clip plays and is playing again one second
        // later.
        Play.Run(1);
        Assert.True(GameObject.Find("Music_Zen").audio.isPlaying);

        Engine.Reset();
        // A stored best of 11 beats 12.5, so the best is kept and the record animation stays off.
        PlayerPrefs.SetFloat("Best_Score_Course", 11);
        // Second place in a final shows no cup, marks the level unqualified, unlocks nothing and
        // plays the defeat clip, after which Music_Zen stays silent.
        results = Results("Finale_Course", "Deuxieme");
        Assert.Equal(11, PlayerPrefs.GetFloat("Best_Score_Course"));
        Assert.False(results.obj_Record.animation.isPlaying);
        Assert.False(results.obj_Coupe.renderer.enabled);
        Assert.Equal("Non", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
        Assert.False(PlayerPrefs.HasKey("Finale_Course_Unlock"));
        Assert.Same(results.a_Defaite, results.audio.clip);
        Play.Run(1);
        Assert.False(GameObject.Find("Music_Zen").audio.isPlaying);
    }

    [Fact]
    public void The_earlier_race_fires_the_pistol_counts_taps_and_ends_on_the_last_pastille()
    {
        Scenar_Course_Old race = Play.Wire(new GameObject("Scenar_Course_Old").AddComponent<Scenar_Course_Old>());
        race.gameObject.AddComponent<AudioSource>();
        race.Cercle_En_Cours = null;
        // With no opponents, only the player's pastilles and timer are exercised; the last of the
        // three pastilles is named Fin_De_Course to end the event.
        race.Runner_Concurrent_01 = race.Runner_Concurrent_02 = null;
        race.transform.parent = race.Coureur.transform;
        Pastille(6).transform.parent = race.Cercle_01.transform;
        GameObject untouched = Pastille(11);
        untouched.transform.parent = race.Cercle_01.transform;
        GameObject fin = Pastille(14);
        fin.name = "Fin_De_Course";
        fin.transform.parent = race.Cercle_01.transform;

        Play.Run(1.3f);
        Assert.True(race.Move);
        // After 1.3 s the runner is moving and sits at x 1 to one decimal place, and the timer
        // text has started.
        Assert.Equal(1, race.Coureur.transform.position.x, 1);
        Assert.StartsWith("Time : ", Play.Sent("obj_Timer", "New_Text").Last());

        Play.RunUntil(() => race.Cercle_En_Cours != null);
        Play.Click(0, 0);
        Assert.Single(Play.Sent("Coureur", "AddSpeed"));
        // A first tap on the current pastille raises Cercle_Speed from 5 to 5.2 with one AddSpeed;
        // a second tap on the same pastille sends no further AddSpeed and brings it back to 5.
        Assert.Equal(5.2f, race.Cercle_Speed, 3);
        Play.Click(0, 0);
        Assert.Single(Play.Sent("Coureur", "AddSpeed"));
        Assert.Equal(5, race.Cercle_Speed, 3);
        Play.RunUntil(() => race.Cercle_En_Cours == untouched);
        Play.RunUntil(() => untouched.tag == "rond_Valide", 1);
        // Letting the pastille at x 11 pass untapped validates it and drops Cercle_Speed by
        // another 0.2, to 4.8.
        Assert.Equal(4.8f, race.Cercle_Speed, 3);

        Play.RunUntil(() => race.Fin_Epreuve);
        Play.Run(0.5f);
        Assert.Single(Play.Sent("Coureur", "Arrivee"));
        Assert.False(race.StartTimer);
        // Half a second after Fin_Epreuve, Arrivee has been sent once, the timer has stopped and
        // its last text shows the final Timer value.
        Assert.Equal("Time : " + race.Timer, Play.Sent("obj_Timer", "New_Text").Last());
    }
}
