using UnityEngine;
using Xunit;

public class RaceTests
{
    public RaceTests() { Engine.Reset(); }

    // The race as its scene holds it: the scenario rides with the runner, the finish far ahead.
    static Scenar_Course Race(float finishX)
    {
        new GameObject("Music_Zen");
        new GameObject("Loading").transform.localPosition = new Vector3(0, 11, 0);
        Scenar_Course race = new GameObject("Scenar_Course").AddComponent<Scenar_Course>();
        race.gameObject.AddComponent<AudioSource>();
        Play.Wire(race);
        race.transform.parent = race.Coureur.transform;
        foreach (GameObject planche in new[] { race.obj_Planche_01, race.obj_Planche_02, race.obj_Planche_03 })
            planche.transform.position = new Vector3(finishX, 0, 0);
        race.Move_Speed = 5;
        Play.Run(0.1f);
        return race;
    }

    static GameObject Pastille(float x)
    {
        GameObject pastille = new GameObject("Pastille");
        pastille.AddComponent<Pastille>();
        pastille.tag = "rond_Avant";
        pastille.transform.position = new Vector3(x, 0, 0);
        return pastille;
    }

    [Fact]
    public void A_pastille_passed_untouched_costs_speed_once_and_a_new_trial_rearms_it()
    {
        Scenar_Course race = Race(100);
        race.Chrono_Ajout = 50;
        GameObject pastille = Pastille(1.5f);

        Play.Click(0, 0);
        Play.Run(1.5f);

        Assert.Equal("rond_Valide", pastille.tag);
        Assert.InRange(race.Chrono, 50, 52);

        race.SendMessage("Init_Essai");
        Assert.Equal("rond_Avant", pastille.tag);
    }
}
