using UnityEngine;
using Xunit;

public class LongJumpTests
{
    public LongJumpTests() { Engine.Reset(); }

    // The jump as its scene holds it: each track scrolls towards the runner with its plank on it.
    static Scenar_Saut_En_Longueur Jump()
    {
        PlayerPrefs.SetString("Tuto_Long_02", "True");
        PlayerPrefs.SetString("Tuto_Planche_02", "Yes");
        new GameObject("Music_Zen");
        new GameObject("Loading").transform.localPosition = new Vector3(0, 11, 0);
        Scenar_Saut_En_Longueur jump = new GameObject("Gestion_Decors").AddComponent<Scenar_Saut_En_Longueur>();
        jump.gameObject.AddComponent<AudioSource>();
        Play.Wire(jump);
        foreach (GameObject lapin in new[] { jump.Lapin_01, jump.Lapin_02, jump.Lapin_03 }) lapin.AddComponent<Renderer>();
        GameObject[] tracks = { jump.Cercle_02, jump.Cercle_03, jump.Cercle_04 };
        GameObject[] planks = { jump.obj_Planche_01, jump.obj_Planche_02, jump.obj_Planche_03 };
        for (int i = 0; i < 3; i++)
        {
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
        Play.RunUntil(() => jump.CheckSaut && jump.Distance_Entre_Player_Et_Planche < 0.5f);
        Play.Click(0, 0);
        Play.RunUntil(() => !jump.Demarrer_Epreuve);
    }

    [Fact]
    public void Three_trials_save_each_jump_and_the_best_then_open_the_results()
    {
        PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Saut");
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 2);
        Scenar_Saut_En_Longueur jump = Jump();

        GoodJump(jump);
        float first = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_2");
        Assert.Contains(first, new[] { 2.75f, 2.64f, 2.14f });
        Assert.InRange(PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_0"), 0, 0.05f);

        Play.Click(0, 0);
        Play.RunUntil(() => jump.b_mordue && !jump.CommandeActive);
        jump.SendMessage("StopSable");
        Play.Run(0.1f);
        Assert.Equal("Mordu", Play.Sent("obj_Longueur_Saut_essai_02", "New_Text")[0]);
        Assert.Equal(0, PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_5"));

        GoodJump(jump);
        float third = PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_8");
        Assert.Contains(third, new[] { 2.75f, 2.64f, 2.14f });
        Assert.Equal(System.Math.Max(first, third), PlayerPrefs.GetFloat("Infos_Saut_En_Longueur_9"));

        Play.Click(0, 0);
        Assert.Equal(1, Play.Count("Resultat_Epreuve_Saut(Clone)"));
        Assert.Equal(1, Play.Count("Hub_Le_Defi_Du_Coach(Clone)"));
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
    }
}
