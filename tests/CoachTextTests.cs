/*
 * Checks the coach's typed dialogue as xUnit facts on a Gestion_Texte built by Coach with its own
 * AudioSource and a Texte object. The facts read what it sends to Texte with New_Text and the
 * PlayerPrefs it writes. The engine is reset before each fact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CoachTextTests
{
    public CoachTextTests() { Engine.Reset(); }

    static Gestion_Texte Coach()
    {
        Gestion_Texte coach = new GameObject("Coach").AddComponent<Gestion_Texte>();
        coach.gameObject.AddComponent<AudioSource>();
        coach.obj_Texte = new GameObject("Texte");
        return coach;
    }

    [Fact]
    public void A_challenge_dialogue_types_each_line_then_opens_the_hub_once()
    {
        Gestion_Texte coach = Coach();
        coach.PhraseDeDefi = true;
        coach.Phrase_En_Cours = 1;

        Play.Run(9);
        // Empty texts are dropped, so one text remains per typed character. "Défi du coach n°1"
        // has 17 characters, and each text must be a prefix of it, ending with the full line.
        string[] typed = Play.Sent("Texte", "New_Text").Where(t => t != "").ToArray();
        Assert.Equal("Défi du coach n°1", typed.Last());
        Assert.Equal("Défi du coach n°1".Length, typed.Length);
        Assert.All(typed, t => Assert.StartsWith(t, "Défi du coach n°1"));
        Assert.False(coach.StartTexte);

        coach.SendMessage("Phrase_Suivante");
        Play.Run(13);
        Assert.Equal("Je recycle mes bouteilles en plastique.", Play.Sent("Texte", "New_Text").Last());
        // After the second line no end hub exists yet. Two more Phrase_Suivante messages must open
        // exactly one.
        Assert.Equal(0, Play.Count("Hub_Fin_De_Partie(Clone)"));

        coach.SendMessage("Phrase_Suivante");
        coach.SendMessage("Phrase_Suivante");
        Assert.Equal(1, Play.Count("Hub_Fin_De_Partie(Clone)"));
    }

    [Fact]
    public void Choosing_Karim_types_his_line_and_stores_him()
    {
        Gestion_Texte coach = Coach();
        coach.Grande_Image = new GameObject("Grande_Image");
        GameObject[] persos = Enumerable.Range(1, 6).Select(i => new GameObject("Perso_0" + i)).ToArray();
        foreach (GameObject p in persos) { p.AddComponent<Renderer>(); p.AddComponent<Animation>(); }
        coach.perso_01 = persos[0]; coach.perso_02 = persos[1]; coach.perso_03 = persos[2];
        coach.perso_04 = persos[3]; coach.perso_05 = persos[4]; coach.perso_06 = persos[5];
        Play.Run(2);

        coach.SendMessage("CaracteristiquePerso02");
        Play.Run(20);

        // Choosing the second character stores 1, so PersoSelectionne counts from 0. The shown
        // portrait becomes the second one and the first is hidden.
        Assert.Equal(1, PlayerPrefs.GetInt("PersoSelectionne"));
        Assert.Equal(coach.arr_Discussion[0][2], Play.Sent("Texte", "New_Text").Last());
        Assert.True(persos[1].renderer.enabled);
        Assert.False(persos[0].renderer.enabled);
    }
}
