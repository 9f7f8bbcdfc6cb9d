using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests
{
    public ChallengeTests() { Engine.Reset(); }

    /// <summary>
    /// The field is static so Challenge can hand its Manager_Audio to the bottle fact, which checks
    /// the clip switch. Every call to Challenge replaces it.
    /// </summary>
    static Manager_Audio music;

    // A challenge as its prefab holds it: the scenario rides with the runner, the pastilles on the track.
    static Scenar_MiniGame Challenge(int defi, int pastilles)
    {
        // Both music clips are 100 s long, so isPlaying stays true through every wait in these
        // facts. The Zen clip is loaded first, so a later switch to the challenge clip can be
        // seen.
        music = new GameObject("Music_Zen").AddComponent<Manager_Audio>();
        music.gameObject.AddComponent<AudioSource>();
        music.a_Music_Zen = new AudioClip { name = "Zen", length = 100 };
        music.a_music_Defi = new AudioClip { name = "Defi", length = 100 };
        music.audio.clip = music.a_Music_Zen;
        new GameObject("Whoosh").AddComponent<AudioSource>().clip = new AudioClip { length = 1 };
        // The name carries the challenge number, so defi 1 gives "Mini_Game_1(Clone)".
        Scenar_MiniGame game = Play.Wire(new GameObject("Mini_Game_" + defi + "(Clone)").AddComponent<Scenar_MiniGame>());
        game.gameObject.AddComponent<AudioSource>();
        // Cercle_En_Cours starts null, so Tap waits until the scenario itself picks a current
        // pastille.
        game.Cercle_En_Cours = null;
        game.NumeroDuDefiEnCours = defi;
        game.nombre_De_Pastille_Dans_Le_Niveau = pastilles;
        game.transform.parent = game.Coureur.transform;
        game.Phase2_Fond.transform.localPosition = new Vector3(0, -7.4f, 0);
        game.Move_Speed = 5;
        // Every plank stands where the finish goes. With 6 pastilles that is x = 4 + 3 × 6 = 22,
        // the same place as Fin_De_Course.
        foreach (GameObject planche in new[] { game.obj_Planche_01, game.obj_Planche_02, game.obj_Planche_03 })
            planche.transform.position = new Vector3(4 + 3 * pastilles, 0, 0);
        // Pastilles stand 3 apart from x = 4. Six of them stand at 4, 7, 10, 13, 16 and 19, and
        // the finish follows at 22.
        for (int i = 0; i < pastilles; i++) Pastille(4 + 3 * i, "Pastille_" + i);
        Pastille(4 + 3 * pastilles, "Fin_De_Course");
        // One frame lets the new components start before the fact acts.
        Engine.Frame(0.02f);
        return game;
    }

    static void Pastille(float x, string name)
    {
        GameObject pastille = new GameObject(name);
        pastille.AddComponent<Pastille>();
        // Each pastille starts with the rond_Avant tag, the same one Change_Color_White sets.
        pastille.tag = "rond_Avant";
        pastille.transform.position = new Vector3(x, 0, 0);
    }

    static void Tap(Scenar_MiniGame game)
    {
        // Tap waits until the current pastille carries rond_Rouge, the tag Change_Color_Red sets,
        // and clicks only then. Every Tap is therefore a tap on time.
        Play.RunUntil(() => game.Cercle_En_Cours != null && game.Cercle_En_Cours.tag == "rond_Rouge");
        Play.Click(0, 0);
    }

    [Fact]
    public void The_bottle_challenge_counts_every_third_good_tap_and_ends_at_the_hub()
    {
        Scenar_MiniGame game = Challenge(1, 6);
        game.obj_MiniGame_01.AddComponent<Animation>();
        game.nom_anim_01 = "Bouteille";
        // The first opponent is placed far ahead at x 1000, and the fact later expects the result
        // "Deuxieme".
        game.Runner_Concurrent_01.transform.position = new Vector3(1000, 0, 0);
        Assert.Equal(1, PlayerPrefs.GetInt("NumeroDuDefiEnCours"));

        // While the phase-2 background sits at local y 0, a click must not start the challenge.
        // The background goes back to -7.4 before the real start.
        game.Phase2_Fond.transform.localPosition = Vector3.zero;
        Play.Click(0, 0);
        Assert.False(game.Demarrer_Epreuve);
        game.Phase2_Fond.transform.localPosition = new Vector3(0, -7.4f, 0);
        // After 7.1 s the fact expects the challenge clip to be loaded and the whoosh to be
        // playing.
        Play.Run(7.1f);
        Assert.Same(music.a_music_Defi, music.audio.clip);
        Assert.True(GameObject.Find("Whoosh").audio.isPlaying);

        Play.Click(0, 0);
        Assert.True(game.Demarrer_Epreuve);
        Tap(game);
        Tap(game);
        // Two good taps leave the bottle animation stopped, and the third starts it and makes the
        // count 1. Three more taps make it 2, so six good taps count as two items.
        Assert.False(game.obj_MiniGame_01.animation.isPlaying);
        Tap(game);
        Assert.True(game.obj_MiniGame_01.animation.IsPlaying("Bouteille"));
        Assert.Equal(1, game.CompteurTotalItem);
        for (int i = 0; i < 3; i++) Tap(game);
        Assert.Equal(2, game.CompteurTotalItem);

        // The fact waits until the scenario saves its count, then expects 2, the result "Deuxieme"
        // and one result hub.
        Play.RunUntil(() => PlayerPrefs.HasKey("CompteurItemEnCours"));
        Assert.Equal(2, PlayerPrefs.GetInt("CompteurItemEnCours"));
        Assert.Equal("Deuxieme", PlayerPrefs.GetString("Resultat"));
        Assert.Equal(1, Play.Count("Hub_Defi_Termine(Clone)"));
    }

    [Fact]
    public void The_snack_choice_scores_the_apple_only()
    {
        // Each snack choice is played from a reset engine. Only "Pomme" is expected to score 1,
        // and "Chocolat" scores 0.
        foreach (string choice in new[] { "Pomme", "Chocolat" })
        {
            Engine.Reset();
            Scenar_MiniGame game = Challenge(3, 0);
            Manage_Button buttons = new GameObject("Boutons").AddComponent<Manage_Button>();
            // The Manage_Button points its sceneManager at the scenario, so the MiniGame4 choice
            // message reaches the challenge.
            buttons.sceneManager = game.gameObject;
            Play.Click(0, 0);
            // After the first click, the button group is expected at local y 0, and Gouter should
            // have received Start_Moving once.
            Assert.Equal(0, game.G_Bouton.transform.localPosition.y);
            Assert.Single(Play.Sent("Gouter", "Start_Moving"));

            buttons.SendMessage("MiniGame4" + choice);
            // A click just after the choice saves nothing. Only the click after 1.5 s saves the
            // score and moves the buttons to local y 100.
            Play.Click(0, 0);
            Assert.False(PlayerPrefs.HasKey("CompteurItemEnCours"));
            Play.Run(1.5f);
            Play.Click(0, 0);
            Assert.Equal(choice == "Pomme" ? 1 : 0, PlayerPrefs.GetInt("CompteurItemEnCours"));
            Assert.Equal(100, game.G_Bouton.transform.localPosition.y);
            Assert.Equal(1, Play.Count("Hub_Defi_Termine(Clone)"));
        }
    }

    [Fact]
    public void A_long_pastille_scores_by_how_long_it_is_held()
    {
        Scenar_MiniGame game = Challenge(1, 3);
        GameObject longue = GameObject.Find("Pastille_1");
        // Retagging Pastille_1 as rond_Avant_Long makes it a long pastille. Holding it for 0.12 s
        // should tag it rond_Valide_Long and send "20%" as the latest precision text.
        longue.tag = "rond_Avant_Long";
        Play.Click(0, 0);
        Play.RunUntil(() => game.Cercle_En_Cours == longue);
        Play.Hold(0.12f);
        Assert.Equal("rond_Valide_Long", longue.tag);
        Assert.Equal("20%", Play.Sent("obj_Precision", "New_Text").Last());
    }

    [Fact]
    public void Three_good_taps_switch_off_the_lights_which_come_back_one_by_one()
    {
        Scenar_MiniGame game = Challenge(7, 3);
        GameObject[] lights = { game.Lumiere_01, game.Lumiere_02, game.Lumiere_03 };
        foreach (GameObject light in lights) light.AddComponent<Renderer>();
        game.a_lumiere.AddComponent<AudioSource>().clip = new AudioClip { length = 1 };
        Play.Click(0, 0);

        Tap(game);
        Tap(game);
        // After two good taps, the first two lights are off and the third is still on.
        Assert.Equal(new[] { false, false, true }, lights.Select(l => l.renderer.enabled));
        Tap(game);
        Assert.Equal(3, game.CompteurTotalItem);
        // One frame after the third tap all three lights are off. After 0.1 s only the first is
        // back, and after 0.3 s in all every light is on and the light sound plays.
        Engine.Frame(0.02f);
        Assert.All(lights, l => Assert.False(l.renderer.enabled));
        Play.Run(0.1f);
        Assert.Equal(new[] { true, false, false }, lights.Select(l => l.renderer.enabled));
        Play.Run(0.2f);
        Assert.All(lights, l => Assert.True(l.renderer.enabled));
        Assert.True(game.a_lumiere.audio.isPlaying);
    }

    [Fact]
    public void A_good_tap_stops_the_leak_and_a_miss_starts_it_again()
    {
        Scenar_MiniGame game = Challenge(5, 2);
        foreach (GameObject art in new[] { game.fuite_Eau, game.Balai_01, game.Balai_02 }) art.AddComponent<Renderer>();
        // The leak and stop clips are 100 s long, so each stays playing until the scenario stops
        // it.
        game.a_fuite.AddComponent<AudioSource>().clip = new AudioClip { length = 100 };
        game.a_Stop_fuite.AddComponent<AudioSource>().clip = new AudioClip { length = 100 };
        Play.Click(0, 0);
        Assert.True(game.a_fuite.audio.isPlaying);

        Tap(game);
        Assert.Equal(1, game.CompteurTotalItem);
        Assert.False(game.fuite_Eau.renderer.enabled);
        Assert.True(game.Balai_02.renderer.enabled);
        Assert.False(game.a_fuite.audio.isPlaying);
        Assert.True(game.a_Stop_fuite.audio.isPlaying);

        Play.Run(0.4f);
        // The click after 0.4 s lands on no red pastille. The fact expects this miss to take the
        // count from 1 back to 0, show the leak again and swap the sounds back.
        Play.Click(0, 0);
        Assert.Equal(0, game.CompteurTotalItem);
        Assert.True(game.fuite_Eau.renderer.enabled);
        Assert.False(game.Balai_02.renderer.enabled);
        Assert.True(game.a_fuite.audio.isPlaying);
        Assert.False(game.a_Stop_fuite.audio.isPlaying);
    }

    static Scenar_MiniGame Receiver()
    {
        // The receiver has no challenge number in its name and is disabled. Only the messages from
        // the component under test act on it.
        Scenar_MiniGame game = Play.Wire(new GameObject("Mini_Game(Clone)").AddComponent<Scenar_MiniGame>());
        game.enabled = false;
        return game;
    }

    [Fact]
    public void The_earth_turns_on_each_good_tap_and_scores_by_the_distance()
    {
        Scenar_MiniGame game = Receiver();
        rotation_Terre earth = Play.Wire(new GameObject("Terre").AddComponent<rotation_Terre>());
        earth.scenar_miniGames = game.gameObject;
        Engine.Frame(0.02f);

        for (int i = 0; i < 4; i++) earth.SendMessage("Deplacement");
        Play.Run(3);
        // Four Deplacement messages and 3 s are expected to give Degre_Km = 364 + 10 × 3 = 394 at
        // zero decimals. The plot rotation should be between 360 and 450, with one NewSprite sent
        // to Borne_01. After Stop the speed is still 10.
        Assert.Equal(364 + 10 * 3, earth.Degre_Km, 0);
        Assert.InRange(earth.rotation_Actuelle_Plot, 360, 450);
        Assert.Single(Play.Sent("Borne_01", "NewSprite"));
        earth.SendMessage("Stop");
        Assert.Equal(10, earth.speed);

        earth.SendMessage("Fin");
        Assert.Equal(3, PlayerPrefs.GetInt("CompteurItemEnCours"));
        Assert.Equal(1, Play.Count("Hub_Defi_Termine(Clone)"));
        // After Fin has saved 3 and opened the result hub, one more Deplacement is expected to
        // leave the speed at 0.
        earth.SendMessage("Deplacement");
        Assert.Equal(0, earth.speed);
    }

    [Fact]
    public void The_jar_fills_or_empties_while_tapped_and_scores_by_its_level()
    {
        Scenar_MiniGame game = Receiver();
        Mini_6_Deplacement_Bocal tap = Play.Wire(new GameObject("Robinet_Bocal").AddComponent<Mini_6_Deplacement_Bocal>());
        tap.scenar_miniGames = game.gameObject;
        // With mini_Game_6 set, the mover shows its tap renderer while it is being tapped.
        tap.mini_Game_6 = true;
        tap.robinet.AddComponent<Renderer>();
        tap.valeur_Deplacement = 1;
        tap.speed = 2;
        Engine.Frame(0.02f);

        for (int i = 0; i < 4; i++) tap.SendMessage("Deplacement");
        Assert.True(tap.robinet.renderer.enabled);
        Play.Run(1);
        tap.SendMessage("Stop");
        // The level read after Stop must not change during the next second, and the tap renderer
        // must be hidden by then.
        float level = tap.transform.localPosition.y;
        Play.Run(1);
        Assert.Equal(level, tap.transform.localPosition.y);
        Assert.False(tap.robinet.renderer.enabled);
        tap.SendMessage("Deplacement");
        Play.Run(2);
        // One more Deplacement followed by 2 s is expected to bring rotation_Actuelle to 5, and
        // Fin then saves 1.
        Assert.Equal(5, tap.rotation_Actuelle);

        tap.SendMessage("Fin");
        Assert.Equal(1, PlayerPrefs.GetInt("CompteurItemEnCours"));

        Engine.Reset();
        game = Receiver();
        // The second case uses the same component, named Bouchon, with mini_Game_6 left false.
        // Three taps at speed 10 for 1 s are expected to save 2.
        Mini_6_Deplacement_Bocal cork = Play.Wire(new GameObject("Bouchon").AddComponent<Mini_6_Deplacement_Bocal>());
        cork.scenar_miniGames = game.gameObject;
        cork.valeur_Deplacement = 1;
        cork.speed = 10;
        Engine.Frame(0.02f);
        for (int i = 0; i < 3; i++) cork.SendMessage("Deplacement");
        Play.Run(1);
        cork.SendMessage("Fin");
        Assert.Equal(2, PlayerPrefs.GetInt("CompteurItemEnCours"));
    }

    [Fact]
    public void The_opponent_wins_the_handshake_only_when_pushed_back()
    {
        // With 0 or 1 taps, each Deplacement should push the opponent 3.4 back on x (checked to 3
        // decimals), and the saved score should equal the number of taps.
        foreach (int taps in new[] { 0, 1 })
        {
            Engine.Reset();
            Scenar_MiniGame game = Receiver();
            Mini_3_Adversaire opponent = Play.Wire(new GameObject("Adversaire").AddComponent<Mini_3_Adversaire>());
            opponent.scenar_miniGames = game.gameObject;
            opponent.gameObject.AddComponent<AudioSource>();
            opponent.speed = 10;
            Engine.Frame(0.02f);
            for (int i = 0; i < taps; i++) opponent.SendMessage("Deplacement");
            Play.Run(1);
            Assert.Equal(-3.4f * taps, opponent.transform.localPosition.x, 3);
            opponent.SendMessage("Fin");
            Assert.Equal(taps, PlayerPrefs.GetInt("CompteurItemEnCours"));
        }
    }

    static Defi_Termine Result(int defi, int items)
    {
        Manager_Audio music = new GameObject("Music_Zen").AddComponent<Manager_Audio>();
        music.gameObject.AddComponent<AudioSource>().clip = new AudioClip { length = 100 };
        // The zen music fades in to 0.4 during a 0.5 s run before the prefs are written and the
        // result hub is created and run for 0.2 s.
        music.SendMessage("FadeIn", 0.4f);
        Play.Run(0.5f);
        PlayerPrefs.SetInt("NumeroDuDefiEnCours", defi);
        PlayerPrefs.SetInt("Mini_Epreuve_En_Cours", defi);
        PlayerPrefs.SetInt("CompteurItemEnCours", items);
        Defi_Termine result = Play.Wire(new GameObject("Hub_Defi_Termine(Clone)").AddComponent<Defi_Termine>());
        result.gameObject.AddComponent<AudioSource>();
        Play.Run(0.2f);
        return result;
    }

    [Fact]
    public void The_challenge_result_shows_the_goal_and_unlocks_the_cup_when_reached()
    {
        // Challenge 4 reached 4 of 4: the fact expects the success text, True for both unlock
        // keys, and music that is still playing but stops after 0.5 s more.
        Result(4, 4);
        Assert.Equal(new[] { "Km à parcourir : 4/4" }, Play.Sent("obj_nombre_Item", "New_Text").ToArray());
        Assert.Equal(new[] { "Défi réussi!" }, Play.Sent("obj_Defi", "New_Text").ToArray());
        Assert.Equal("True", PlayerPrefs.GetString("Mini_Epreuve_4_Unlock"));
        Assert.Equal("True", PlayerPrefs.GetString("Mini_Epreuve_Coupe4_Unlock"));
        Assert.True(GameObject.Find("Music_Zen").audio.isPlaying);
        Play.Run(0.5f);
        Assert.False(GameObject.Find("Music_Zen").audio.isPlaying);

        Engine.Reset();
        // Challenge 7 reached 30 of 31, so it unlocks but its cup key is "False". A coupe reading
        // that key keeps its renderer off, and the right eye plays the crying animation.
        Result(7, 30);
        Assert.Equal(new[] { "Lumières à éteindre : 30/31" }, Play.Sent("obj_nombre_Item", "New_Text").ToArray());
        Assert.Equal(new[] { "Défi raté!" }, Play.Sent("obj_Defi", "New_Text").ToArray());
        Assert.Equal("True", PlayerPrefs.GetString("Mini_Epreuve_7_Unlock"));
        Assert.Equal("False", PlayerPrefs.GetString("Mini_Epreuve_Coupe7_Unlock"));
        GameObject cup = new GameObject("Coupe7");
        cup.AddComponent<Renderer>().enabled = false;
        cup.AddComponent<coupe>().nom = "Mini_Epreuve_Coupe7";
        Engine.Frame(0.02f);
        Assert.False(cup.renderer.enabled);
        Assert.Equal(new[] { "Oeil_Lapin_Pleure" }, Play.Sent("oeil_Droit", "jouerAnimation").ToArray());
    }
}
