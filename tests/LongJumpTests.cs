using System.Linq;
using UnityEngine;
using Xunit;

public class LongJumpTests
{
    public LongJumpTests() { Engine.Reset(); }

    // The jump as its scene holds it: each track scrolls towards the runner with its plank on it.
    static Scenar_Saut_En_Longueur Jump()
    {
        // Both tutorial prefs are set before anything is built, so they are already in place when
        // the jump's components start.
        PlayerPrefs.SetString("Tuto_Long_02", "True");
        PlayerPrefs.SetString("Tuto_Planche_02", "Yes");
        new GameObject("Music_Zen");
        // Loading starts at local y 11, the arrived place the menu facts give the loading panel.
        new GameObject("Loading").transform.localPosition = new Vector3(0, 11, 0);
        Scenar_Saut_En_Longueur jump = new GameObject("Gestion_Decors").AddComponent<Scenar_Saut_En_Longueur>();
        jump.gameObject.AddComponent<AudioSource>();
        Play.Wire(jump);
        foreach (GameObject lapin in new[] { jump.Lapin_01, jump.Lapin_02, jump.Lapin_03 }) lapin.AddComponent<Renderer>();
        GameObject[] tracks = { jump.Cercle_02, jump.Cercle_03, jump.Cercle_04 };
        GameObject[] planks = { jump.obj_Planche_01, jump.obj_Planche_02, jump.obj_Planche_03 };
        for (int i = 0; i < 3; i++)
        {
            // Each track starts at x 10.3, and its plank sits 30 further along in the track's own
            // space.
            tracks[i].transform.localPosition = new Vector3(10.3f, 0, 0);
            planks[i].transform.parent = tracks[i].transform;
            planks[i].transform.localPosition = new Vector3(30, 0, 0);
        }
        jump.Coureur.transform.localPosition = new Vector3(-3, -0.12f, 0);
        jump.transform.parent = jump.Coureur.transform;
        jump.b_arret_Sable = true;
        jump.nombre_De_Pastille_Dans_Le_Niveau = 1;
        Play.Run(0.2f);
        return jump;
    }

    static void GoodJump(Scenar_Saut_En_Longueur jump)
    {
        Play.Click(0, 0);
        Play.Click(0, 0); // a second tap during the run-up's wait starts no other trial
        // The jump is pressed only once a jump is allowed and less than 0.5 remains between player
        // and plank, so the trial is not a foul.
        Play.RunUntil(() => jump.CheckSaut && jump.Distance_Entre_Player_Et_Planche < 0.5f);
        Play.Click(0, 0);
        // A trial is over when Demarrer_Epreuve goes false again.
        Play.RunUntil(() => !jump.Demarrer_Epreuve);
    }

    [Fact]
    public void Three_trials_save_each_jump_and_the_best_then_open_the_results()
    {
        PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Saut");
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 2);
        Scenar_Saut_En_Longueur jump = Jump();

        GoodJump(jump);
        // Trial n saves its length under key 3n + 2 (2, 5 and 8), and the best goes under 9. The
        // first good jump must be one of 2.75, 2.64 or 2.14.
        float first = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2");
        Assert.Contains(first, new[] { 2.75f, 2.64f, 2.14f });
        Assert.InRange(PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_0"), 0, 0.05f);

        Play.Click(0, 0);
        // The second trial never presses for the jump. It waits until the jump is marked as a foul
        // with commands off, so "Mordu" is shown and 0 is saved under key 5.
        Play.RunUntil(() => jump.b_mordue && !jump.CommandeActive);
        jump.SendMessage("StopSable");
        Play.Run(0.1f);
        Assert.Equal("Mordu", Play.Sent("obj_Longueur_Saut_essai_02", "New_Text")[0]);
        Assert.Equal(0, PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5"));

        GoodJump(jump);
        float third = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8");
        Assert.Contains(third, new[] { 2.75f, 2.64f, 2.14f });
        // Because the foul saved 0, the best under key 9 must be the larger of the first and third
        // lengths.
        Assert.Equal(System.Math.Max(first, third), PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_9"));

        // The click after the third trial must open the results and the coach's challenge hub once
        // each, and store "Oui" as the qualifying result.
        Play.Click(0, 0);
        Assert.Equal(1, Play.Count("Resultat_Epreuve_Saut(Clone)"));
        Assert.Equal(1, Play.Count("Hub_Le_Defi_Du_Coach(Clone)"));
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
    }

    [Fact]
    public void The_advice_card_opens_from_the_button_and_replaces_the_unlock_card()
    {
        Manage_Button buttons = new GameObject("Boutons").AddComponent<Manage_Button>();
        Scenar_Saut_En_Longueur jump = Jump();
        new GameObject("Elements_Debloque(Clone)");
        PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Saut");

        buttons.SendMessage("Debloque_Epreuve");
        Engine.Frame(0.02f);

        // Debloque_Epreuve with a qualifying jump is expected to remove the unlock card and open
        // the advice card in its place.
        Assert.Equal(0, Play.Count("Elements_Debloque(Clone)"));
        Assert.Equal(1, Play.Count("Vignette_Conseils(Clone)"));
    }

    static Init_Tableau_Score_Saut_En_Longueur Results(string epreuve, float first, float second, float third)
    {
        PlayerPrefs.SetString("Epreuve_En_Cours", epreuve);
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 4);
        PlayerPrefs.SetFloat("Infos_Saut_En_Longueur_2", first);
        PlayerPrefs.SetFloat("Infos_Saut_En_Longueur_5", second);
        PlayerPrefs.SetFloat("Infos_Saut_En_Longueur_8", third);
        // The three trial lengths go in under keys 2, 5 and 8 before the board is built, with 4 as
        // the qualifying time.
        return Play.Results<Init_Tableau_Score_Saut_En_Longueur>("Resultat_Epreuve_Saut(Clone)");
    }

    [Fact]
    public void The_jump_results_keep_the_best_trial_and_unlock_the_next_event()
    {
        PlayerPrefs.SetFloat("Best_Score_Saut_En_Longueur", 4.2f);
        // A 4.5 best beats the stored 4.2, so it is saved and the record animation plays. A 0
        // trial is shown as "Mordu", and the others as lengths with "m".
        Init_Tableau_Score_Saut_En_Longueur results = Results("Qualif_Saut", 4.5f, 0, 3.9f);

        Assert.Equal(4.5f, PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur"));
        Assert.True(results.obj_Record.animation.isPlaying);
        Assert.Equal(-9.48558f, results.Bande_BLeu.transform.localPosition.y);
        Assert.Equal(new[] { "4.5m" }, Play.Sent("obj_03", "New_Text").ToArray());
        Assert.Equal(new[] { "Mordu" }, Play.Sent("obj_06", "New_Text").ToArray());
        Assert.Equal(new[] { "3.9m" }, Play.Sent("obj_09", "New_Text").ToArray());
        Assert.True(results.obj_Qualifie.renderer.enabled);
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Saut_Unlock"));
        Play.Run(1);
        Assert.True(GameObject.Find("Music_Zen").audio.isPlaying);

        Engine.Reset();
        PlayerPrefs.SetFloat("Best_Score_Saut_En_Longueur", 4.2f);
        // In the final, 2.1, 3.5 and 0 never beat 4.2, so the stored best stays. The cup is
        // hidden, the result is "Non" and no unlock key is written.
        results = Results("Finale_Saut", 2.1f, 3.5f, 0);
        Assert.Equal(4.2f, PlayerPrefs.GetFloat("Best_Score_Saut_En_Longueur"));
        Assert.False(results.obj_Record.animation.isPlaying);
        Assert.Equal(-10.00334f, results.Bande_BLeu.transform.localPosition.y);
        Assert.False(results.obj_Coupe.renderer.enabled);
        Assert.Equal("Non", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
        Assert.False(PlayerPrefs.HasKey("Finale_Saut_Unlock"));
    }
}
