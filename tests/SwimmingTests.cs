/*
 * Runs both swimming scenes through the Engine and Play harness. Scenar_Natation is taken out to
 * the wall, held there until virageTermine, and brought back to a first place whose time is saved
 * a little after the touch. Scenar_Natation_old, built by EarlierSwim, is checked for its turn and
 * return messages and for counting a pastille once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SwimmingTests
{
    public SwimmingTests() { Engine.Reset(); }

    [Fact]
    public void A_swim_goes_to_the_wall_turns_and_comes_back_first()
    {
        PlayerPrefs.SetString("Tuto_Long_02", "True");
        PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Natation");
        PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 24);
        new GameObject("Music_Zen");
        new GameObject("Loading").transform.localPosition = new Vector3(0, 11, 0);
        Scenar_Natation swim = Play.Wire(new GameObject("Scenar_Natation").AddComponent<Scenar_Natation>());
        swim.gameObject.AddComponent<AudioSource>();
        swim.Cercle_En_Cours = null;
        // Every swimmer starts at x -3, which is also the finishing line the player is expected to
        // reach on the way back.
        foreach (GameObject swimmer in new[] { swim.Coureur, swim.Runner_Concurrent_01, swim.Runner_Concurrent_02 })
            swimmer.transform.position = new Vector3(-3, 0, 0);
        swim.Move_Speed = 10;
        // The player swims at 10 against opponents at 1, so the player turns first and wins.
        swim.Move_Speed_Concurrent = 1;
        swim.nombre_De_Pastille_Dans_Le_Niveau = 1;
        Play.Run(0.1f);

        Play.Click(0, 0);
        Play.RunUntil(() => swim.virage);
        // The player stops at x 2 for the turn and is still there half a second later, waiting for
        // virageTermine.
        Assert.Equal(2, swim.Coureur.transform.position.x);
        Assert.Single(Play.Sent("Runner_Concurrent_02", "InverseDirection"));
        Play.Run(0.5f);
        Assert.Equal(2, swim.Coureur.transform.position.x);

        // Opponent 01 is moved near the start line before the turn ends, yet the player still
        // finishes first.
        swim.Runner_Concurrent_01.transform.position = new Vector3(-2.5f, 0, 0);
        swim.SendMessage("virageTermine");
        Play.RunUntil(() => swim.Coureur.transform.position.x == -3);
        Assert.Equal("Premier", PlayerPrefs.GetString("Resultat"));
        // The result is set on touching the wall, but the time is only saved 1.1 s later, equal to
        // the chrono read at the touch.
        Assert.False(PlayerPrefs.HasKey("Temps_Natation_EnCours"));
        float chronoAtTouch = swim.Conversion_Chrono;
        Play.Run(1.1f);

        Assert.Equal("Premier", PlayerPrefs.GetString("Resultat"));
        Assert.Equal(chronoAtTouch, PlayerPrefs.GetFloat("Temps_Natation_EnCours"));
        Assert.InRange(chronoAtTouch, 1, 2);
        Assert.NotEmpty(Play.Sent("Coureur", "animation_swim_Win"));
        Assert.Empty(Play.Sent("Coureur", "animation_swim_Lose"));
        Assert.Equal(1, Play.Count("Resultat_Epreuve_Natation(Clone)"));
        Assert.Equal(1, Play.Count("Hub_Le_Defi_Du_Coach(Clone)"));
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Niveau_En_Cours"));
    }

    static Scenar_Natation_old EarlierSwim()
    {
        Scenar_Natation_old swim = Play.Wire(new GameObject("Scenar_Natation_old").AddComponent<Scenar_Natation_old>());
        swim.gameObject.AddComponent<AudioSource>();
        swim.Cercle_En_Cours = null;
        // At speed 1 the swim is slow enough for the tests to watch the turn and the return
        // message arrive at separate times.
        swim.Move_Speed = 1;
        foreach (GameObject swimmer in new[] { swim.Coureur, swim.Runner_Concurrent_01, swim.Runner_Concurrent_02 })
            swimmer.transform.position = new Vector3(-3, 0, 0);
        return swim;
    }

    [Fact]
    public void The_earlier_swim_turns_each_swimmer_at_the_wall()
    {
        Scenar_Natation_old swim = EarlierSwim();

        Play.Run(1.3f);
        Assert.True(swim.Move);
        Assert.Empty(Play.Sent("Coureur", "Natation_Virage_FPS"));
        Play.RunUntil(() => !swim.Premier_Virage);
        // The turn message is sent to the player once when Premier_Virage clears, the return
        // message 0.7 s later, and opponent 01 never receives the player's turn message.
        Assert.Single(Play.Sent("Coureur", "Natation_Virage_FPS"));
        Assert.Empty(Play.Sent("Coureur", "Natation_Parcours_Retour_FPS"));
        Play.Run(0.7f);
        Assert.Single(Play.Sent("Coureur", "Natation_Parcours_Retour_FPS"));
        Assert.Empty(Play.Sent("Runner_Concurrent_01", "Natation_Virage_FPS"));

        // Alone in the pool: the swimmer still turns, and a pastille counts once however often it is tapped.
        Engine.Reset();
        swim = EarlierSwim();
        swim.Runner_Concurrent_01 = swim.Runner_Concurrent_02 = null;
        RaceTests.Pastille(10).transform.parent = swim.Cercle_01.transform;
        Play.RunUntil(() => swim.Cercle_En_Cours != null);
        // Two taps on the same pastille still send just one AddSpeed.
        Play.Click(0, 0);
        Play.Click(0, 0);
        Assert.Single(Play.Sent("Coureur", "AddSpeed"));
        Play.RunUntil(() => !swim.Premier_Virage);
    }
}
