using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    public MenuTests() { Engine.Reset(); }

    // The menu scene: the registry of screens, the music, the loading panel and the buttons' object.
    static Manage_Button Menu()
    {
        new GameObject("Gestion_Des_Elements_Dans_La_Scene").AddComponent<s_Gestion_Des_Elements_Dans_La_Scene>();
        Music();
        GameObject loading = new GameObject("Loading");
        // The loading panel rests at y 20, its back position. posInit 11 is where it goes when it
        // moves in, and the loading flag is set for it.
        loading.transform.localPosition = new Vector3(0, 20, 0);
        loading.AddComponent<move_Barre_des_MenuY>().posInit = 11;
        loading.GetComponent<move_Barre_des_MenuY>().backPosition = 20;
        loading.GetComponent<move_Barre_des_MenuY>().loading = true;
        Manage_Button menu = Play.Wire(new GameObject("Menu").AddComponent<Manage_Button>());
        // 0.3 s of frames lets every component start before the fact presses anything.
        Play.Run(0.3f);
        return menu;
    }

    static Manager_Audio Music()
    {
        GameObject music = new GameObject("Music_Zen");
        music.AddComponent<AudioSource>();
        Manager_Audio audio = music.AddComponent<Manager_Audio>();
        // Both clips are 100 s long, so isPlaying stays true through every wait here.
        audio.a_Music_Zen = new AudioClip { name = "Zen", length = 100 };
        audio.a_music_Defi = new AudioClip { name = "Defi", length = 100 };
        music.audio.clip = audio.a_Music_Zen;
        return audio;
    }

    static GameObject Screen(string name)
    {
        GameObject screen = GameObject.Find(name);
        // An existing object is reused, so a screen that a button already opened can be announced
        // without making a second one.
        if (screen == null) screen = new GameObject(name);
        GameObject.Find("Gestion_Des_Elements_Dans_La_Scene").SendMessage("Nouvel_Objet_Dans_La_Scene", name);
        return screen;
    }

    static object Registered(string name)
    {
        s_Gestion_Des_Elements_Dans_La_Scene registry = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene").GetComponent<s_Gestion_Des_Elements_Dans_La_Scene>();
        // The registry holds name and value pairs. First throws InvalidOperationException when the
        // name was never registered. After an announcement the facts expect 1, and after a screen
        // is removed they expect 0.
        return registry.arr_QuiSeTrouveDansEcran.First(e => (string)e[0] == name)[1];
    }

    static void Press(Manage_Button menu, string button)
    {
        menu.SendMessage(button);
        // Press follows each message with one frame, so what the button started is visible to the
        // asserts.
        Engine.Frame(0.02f);
    }

    [Fact]
    public void The_menu_screens_follow_one_another_and_the_hub_reopens_the_main_page()
    {
        Manage_Button menu = Menu();
        Screen("MP(Clone)");

        Press(menu, "Load_Menu_Choix_Perso");
        // Going to character choice must remove the main page and set its registry value to 0.
        Assert.Null(GameObject.Find("MP(Clone)"));
        Assert.Equal(0, Registered("MP(Clone)"));
        Screen("Choix_Persos(Clone)");

        Press(menu, "Load_Menu_Choix_Epreuve");
        Assert.Null(GameObject.Find("Choix_Persos(Clone)"));
        Assert.Equal(1, Play.Count("Choix_Epreuve(Clone)"));

        Press(menu, "Retour_Menu_Choix_Perso_Depuis_Choix_Epreuve");
        Press(menu, "Retour_Menu_MP_Depuis_Menu_Choix_Perso");
        Assert.Equal(1, Play.Count("MP(Clone)"));
        Assert.Null(GameObject.Find("Choix_Persos(Clone)"));

        Screen("Hub_Fin_De_Partie(Clone)");
        Screen("Sport_Course(Clone)");
        // Hub_Retour_Menu_MP must remove both the hub and the race screens and open a second
        // MP(Clone) next to the one from the earlier return. It must also start the music.
        Press(menu, "Hub_Retour_Menu_MP");
        Assert.Null(GameObject.Find("Hub_Fin_De_Partie(Clone)"));
        Assert.Null(GameObject.Find("Sport_Course(Clone)"));
        Assert.Equal(2, Play.Count("MP(Clone)"));
        Assert.True(GameObject.Find("Music_Zen").audio.isPlaying);
    }

    [Fact]
    public void A_button_does_nothing_before_its_activation_time()
    {
        Manage_Button menu = Menu();
        menu.Attendre_Avant_Activation = false;
        // The activation timer starts at 0 with a 1 s delay, so the first press opens nothing. The
        // same press works after Play.Run(1).
        menu.temps_Avant_Activation = 1;
        menu.timer = 0;
        Screen("MP(Clone)");

        Press(menu, "Load_Menu_Choix_Perso");
        Assert.Equal(0, Play.Count("Choix_Persos(Clone)"));
        Play.Run(1);
        Press(menu, "Load_Menu_Choix_Perso");
        Assert.Equal(1, Play.Count("Choix_Persos(Clone)"));
    }

    [Fact]
    public void An_event_opens_only_once_unlocked_and_after_the_loading_panel()
    {
        Manage_Button menu = Menu();
        Screen("Choix_Epreuve(Clone)");

        // Without "Oui" in Qualif_Course_Unlock, the long jump button changes nothing even after 1
        // s, and the choice screen stays.
        Press(menu, "Load_Epreuve_Saut_Qualif");
        Play.Run(1);
        Assert.False(PlayerPrefs.HasKey("Epreuve_En_Cours"));
        Assert.NotNull(GameObject.Find("Choix_Epreuve(Clone)"));

        PlayerPrefs.SetString("Qualif_Course_Unlock", "Oui");
        Press(menu, "Load_Epreuve_Saut_Qualif");
        Assert.Equal("Qualif_Saut", PlayerPrefs.GetString("Epreuve_En_Cours"));
        Assert.Equal("Oui", PlayerPrefs.GetString("Qualif_Saut_Joue_Une_Fois"));
        // An unlocked press stores the event, marks it as played once and sets the qualifying time
        // to 6.1.
        Assert.Equal(6.1f, PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours"));
        Play.Run(0.3f);
        // After 0.3 s the loading panel has reached 11 but the event is not open yet. 0.3 s later
        // the event exists and the choice screen is gone, and after 3.5 s more the panel is back
        // at 20.
        Assert.Equal(11, GameObject.Find("Loading").transform.localPosition.y);
        Assert.Equal(0, Play.Count("Sport_Saut_En_Longueur(Clone)"));
        Play.Run(0.3f);
        Assert.Equal(1, Play.Count("Sport_Saut_En_Longueur(Clone)"));
        Assert.Null(GameObject.Find("Choix_Epreuve(Clone)"));
        Play.Run(3.5f);
        Assert.Equal(20, GameObject.Find("Loading").transform.localPosition.y);
    }

    [Fact]
    public void The_first_race_opens_the_tutorial_and_later_ones_the_race()
    {
        Manage_Button menu = Menu();
        // The activation delay is cut to 0.5 s, so the waits of 0.6 s let the button act.
        menu.temps_Avant_Activation = 0.5f;
        Press(menu, "Load_Epreuve_Course_Qualif");
        Play.Run(0.6f);
        // With no Tuto_Premiere_Fois key, the race button opens the tutorial and stores "Tuto" as
        // the event.
        Assert.Equal("Tuto", PlayerPrefs.GetString("Epreuve_En_Cours"));
        Assert.Equal(1, Play.Count("Tuto(Clone)"));

        PlayerPrefs.SetInt("Tuto_Premiere_Fois", 1);
        PlayerPrefs.SetString("Qualif_Course_Unlock", "Oui");
        Press(menu, "Load_Epreuve_Course_Demi");
        Play.Run(0.1f);
        // Two presses 0.1 s apart must still open only one half-final race, with 12.3 as its time.
        Press(menu, "Load_Epreuve_Course_Demi");
        Play.Run(0.6f);
        Assert.Equal("Demi_Course", PlayerPrefs.GetString("Epreuve_En_Cours"));
        Assert.Equal(12.3f, PlayerPrefs.GetFloat("Temps_De_Qualif_En_Cours"));
        Assert.Equal(1, Play.Count("Sport_Course_Demi(Clone)"));
    }

    [Fact]
    public void Swimming_needs_the_long_jump_unlocked()
    {
        Manage_Button menu = Menu();
        PlayerPrefs.SetString("Qualif_Course_Unlock", "Oui");
        Press(menu, "Load_Epreuve_Natation_Qualif");
        Play.Run(0.6f);
        // With only the race unlocked, swimming does not open. Qualif_Saut_Unlock must be "Oui"
        // too.
        Assert.Equal(0, Play.Count("Sport_Natation(Clone)"));

        PlayerPrefs.SetString("Qualif_Saut_Unlock", "Oui");
        Press(menu, "Load_Epreuve_Natation_Qualif");
        Play.Run(0.6f);
        Assert.Equal("Qualif_Natation", PlayerPrefs.GetString("Epreuve_En_Cours"));
        Assert.Equal(1, Play.Count("Sport_Natation(Clone)"));
    }

    [Fact]
    public void The_pause_stops_the_event_and_mutes_the_crowd()
    {
        Manage_Button menu = Menu();
        Scenar_Course race = Play.Wire(new GameObject("Scenar_Course").AddComponent<Scenar_Course>());
        // The race is disabled, so only the pause messages act on it.
        race.enabled = false;
        menu.obj_manger_Jeu = race.gameObject;
        menu.obj_audio_Foule.AddComponent<AudioSource>();
        // The starter clip is 10 s long, so isPlaying can show its restart after the pause ends.
        menu.obj_audio_Starter.AddComponent<AudioSource>().clip = new AudioClip { length = 10 };

        Press(menu, "Mettre_Jeu_En_Pause");
        Assert.True(race.b_Mode_Pause);
        Assert.True(menu.obj_audio_Foule.audio.mute);
        Assert.False(menu.obj_audio_Starter.audio.isPlaying);
        Assert.Equal(0, menu.obj_Groupe_Pause.transform.localPosition.y);
        // Pausing must mute the crowd, stop the starter, bring the pause group to y 0, and send
        // PauseMode to the player once.
        Assert.Single(Play.Sent("obj_Player", "PauseMode"));

        Press(menu, "Arreter_La_Pause");
        Assert.False(race.b_Mode_Pause);
        Assert.False(menu.obj_audio_Foule.audio.mute);
        Assert.True(menu.obj_audio_Starter.audio.isPlaying);
        Assert.Equal(100, menu.obj_Groupe_Pause.transform.localPosition.y);
        // Ending the pause must restore the sounds, move the group back to y 100 and send
        // PauseMode again. The second opponent then has two, one for each press.
        Assert.Equal(2, Play.Sent("concurrent_02", "PauseMode").Count);
    }

    [Fact]
    public void After_an_event_the_hub_replays_continues_or_goes_back()
    {
        Manage_Button menu = Menu();
        PlayerPrefs.SetString("Epreuve_En_Cours", "Demi_Natation");
        Screen("Sport_Natation_Demi(Clone)");
        Press(menu, "Hub_Rejouer");
        Play.Run(0.6f);
        // Hub_Rejouer reopens the current event, so the count of half-final swim screens stays 1.
        Assert.Equal(1, Play.Count("Sport_Natation_Demi(Clone)"));

        PlayerPrefs.SetString("Epreuve_En_Cours", "Tuto");
        Screen("Tuto(Clone)");
        Press(menu, "Hub_Continuer");
        Play.Run(0.6f);
        // Continuing from the tutorial switches the event to Qualif_Course, removes the tutorial
        // and opens the race.
        Assert.Equal("Qualif_Course", PlayerPrefs.GetString("Epreuve_En_Cours"));
        Assert.Null(GameObject.Find("Tuto(Clone)"));
        Assert.Equal(1, Play.Count("Sport_Course(Clone)"));

        // Continuing from Qualif_Course opens the unlock card instead of another event.
        Press(menu, "Hub_Continuer");
        Assert.Equal(1, Play.Count("Elements_Debloque(Clone)"));

        Screen("Sport_Course(Clone)");
        Screen("Resultat_Epreuve_Course(Clone)");
        Press(menu, "Hub_Revenir_Choix_Sport");
        Assert.Equal(0, Play.Count("Sport_Course(Clone)"));
        Assert.Equal(0, Play.Count("Resultat_Epreuve_Course(Clone)"));
        Assert.Equal(1, Play.Count("Choix_Epreuve(Clone)"));
        // Going back to the sport choice must remove the event and its results and open the choice
        // screen. It must keep the registry, music, loading panel and menu objects.
        foreach (string kept in new[] { "Gestion_Des_Elements_Dans_La_Scene", "Music_Zen", "Loading", "Menu" })
            Assert.NotNull(GameObject.Find(kept));
    }

    [Fact]
    public void The_coach_challenges_follow_in_turn_and_close_back_to_the_timeline()
    {
        Manage_Button menu = Menu();
        new GameObject("Hub_Le_Defi_Du_Coach(Clone)");
        new GameObject("Resultat_Epreuve_Saut(Clone)");

        Press(menu, "Defi_01");
        Assert.Equal(1, PlayerPrefs.GetInt("Mini_Epreuve_En_Cours"));
        Assert.Equal(1, Play.Count("Mini_Game_1(Clone)"));
        // Defi_01 must set challenge 1, open its game and send Back to the jump results.
        Assert.Single(Play.Sent("Resultat_Epreuve_Saut(Clone)", "Back"));

        PlayerPrefs.SetInt("Mini_Epreuve_En_Cours", 10);
        Press(menu, "Defi_01");
        // Starting from 10, Defi_01 sets the challenge back to 1, and the second press makes a
        // second game object.
        Assert.Equal(1, PlayerPrefs.GetInt("Mini_Epreuve_En_Cours"));
        Assert.Equal(2, Play.Count("Mini_Game_1(Clone)"));

        new GameObject("Guide_Coach_1(Clone)");
        new GameObject("Hub_Defi_Termine(Clone)");
        new GameObject("Regle");
        Press(menu, "Hub_FinDuDefi");
        // While a coach guide exists, Hub_FinDuDefi closes one game and the result hub and sends
        // PauseFrise to Regle.
        Assert.Equal(1, Play.Count("Mini_Game_1(Clone)"));
        Assert.Equal(0, Play.Count("Hub_Defi_Termine(Clone)"));
        Assert.Single(Play.Sent("Regle", "PauseFrise"));

        Object.Destroy(GameObject.Find("Guide_Coach_1(Clone)"));
        Engine.Frame(0.02f);
        Press(menu, "Hub_FinDuDefi");
        // Once the guide is destroyed, the same button opens the sport choice instead.
        Assert.Equal(1, Play.Count("Choix_Epreuve(Clone)"));
    }

    [Fact]
    public void The_music_fades_and_switches_between_the_zen_and_challenge_clips()
    {
        Manage_Button menu = Menu();
        Manager_Audio music = GameObject.Find("Music_Zen").GetComponent<Manager_Audio>();
        AudioSource source = music.audio;

        menu.SendMessage("Music_FadeIn", 0.4f);
        // The fade-in plays at once. The volume must be between 0.15 and 0.25 after 0.2 s and
        // exactly 0.4 by 0.5 s.
        Assert.True(source.isPlaying);
        Play.Run(0.2f);
        Assert.InRange(source.volume, 0.15f, 0.25f);
        Play.Run(0.3f);
        Assert.Equal(0.4f, source.volume);

        music.SendMessage("FadeOut", 0.4f);
        Play.Run(0.5f);
        Assert.Equal(0, source.volume);
        // The fade-out must reach 0 and stop the source within 0.5 s.
        Assert.False(source.isPlaying);

        music.SendMessage("Transition_Zen_Def");
        Assert.Same(music.a_music_Defi, source.clip);
        music.SendMessage("Transition_Zen_Def");
        // A second Transition_Zen_Def keeps the challenge clip. CheckMenuMusic brings back the Zen
        // clip at 0.4, and Music_Defi switches again and plays.
        Assert.Same(music.a_music_Defi, source.clip);
        music.SendMessage("CheckMenuMusic");
        Assert.Same(music.a_Music_Zen, source.clip);
        Assert.Equal(0.4f, source.volume);
        music.SendMessage("Music_Defi");
        Assert.Same(music.a_music_Defi, source.clip);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void The_links_open_their_address()
    {
        Manage_Button menu = Menu();
        Press(menu, "Lien_Elnerio");
        Press(menu, "Lien_BrivaBex");
        // Each link button is expected to leave an OpenURL entry in Engine.Logged.
        Assert.Contains("OpenURL http://www.sports-committee.example", Engine.Logged);
        Assert.Contains("OpenURL http://www.game-studio.example", Engine.Logged);
    }

    [Fact]
    public void The_level_choice_shows_what_is_unlocked_and_not_yet_played()
    {
        new GameObject("Music_Zen");
        PlayerPrefs.SetString("Qualif_Course_Unlock", "Oui");
        PlayerPrefs.SetString("Qualif_Course_Joue_Une_Fois", "Oui");
        PlayerPrefs.SetString("Qualif_Saut_Joue_Une_Fois", "Oui");
        Choix_Des_Niveaux levels = Play.Wire(new GameObject("Choix_Epreuve").AddComponent<Choix_Des_Niveaux>());
        // Every public field whose name starts with obj_New_ gets an Animation, so the blinking
        // marks can be checked.
        foreach (var f in typeof(Choix_Des_Niveaux).GetFields().Where(f => f.Name.StartsWith("obj_New_")))
            ((GameObject)f.GetValue(levels)).AddComponent<Animation>();
        Play.Run(0.2f);

        // Demi_Course and Qualif_Saut are unlocked and fade in, while Finale_Course stays hidden.
        Assert.Single(Play.Sent("obj_Demi_Course", "InitTransparence"));
        Assert.Single(Play.Sent("obj_Qualif_Saut", "InitTransparence"));
        Assert.Empty(Play.Sent("obj_Finale_Course", "InitTransparence"));
        // Demi_Course is unlocked but not played, so its group moves to 0.4004297 and its mark
        // blinks. Group 4 stays at 100. The played Qualif_Course neither moves its group there nor
        // blinks.
        Assert.Equal(0.4004297f, levels.obj_G_02.transform.localPosition.y);
        Assert.True(levels.obj_New_Demi_Course.animation.IsPlaying("Clignotte_Mid 2"));
        Assert.Equal(100, levels.obj_G_04.transform.localPosition.y);
        Assert.NotEqual(0.4004297f, levels.obj_G_01.transform.localPosition.y);
        Assert.False(levels.obj_New_Qualif_Course.animation.isPlaying);
    }

    [Fact]
    public void A_screen_announces_itself_and_sets_its_buttons()
    {
        Manage_Button menu = Menu();
        PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Non");
        PlayerPrefs.SetString("Mini_Epreuve_3_Unlock", "True");
        GameObject boutons = new GameObject("G_Boutons");
        GameObject continuer = new GameObject("b_05_Continuer");
        // The hub is announced the same way as the main page, with its Hub flag set before its
        // first frame.
        new GameObject("Hub_Fin_De_Partie(Clone)").AddComponent<s_Prevenir_De_Son_Existence>().Hub = true;
        s_Prevenir_De_Son_Existence mp = Play.Wire(new GameObject("MP(Clone)").AddComponent<s_Prevenir_De_Son_Existence>());
        mp.MP = true;
        Play.Run(0.2f);

        Assert.Equal(1, Registered("Hub_Fin_De_Partie(Clone)"));
        Assert.Equal(1, Registered("MP(Clone)"));
        // With a failed qualification and challenge 3 unlocked, the buttons group moves to x
        // 1.094622 and Continue is hidden at y -100. The coach fades in and the shadow is sent.
        Assert.Equal(1.094622f, boutons.transform.localPosition.x);
        Assert.Equal(-100, continuer.transform.position.y);
        Assert.Single(Play.Sent("obj_Coach", "InitTransparence"));
        Assert.Single(Play.Sent("obj_ShadowCoach", "ShadowCoach"));

        // Holding "t" must remove the hub and leave the one main page.
        Input.SetKey("t", true);
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("Hub_Fin_De_Partie(Clone)"));
        Assert.Equal(1, Play.Count("MP(Clone)"));
    }

    [Fact]
    public void The_registry_can_start_from_empty_player_prefs()
    {
        PlayerPrefs.SetString("Qualif_Course_Unlock", "Oui");
        // initPlayerPrefs is set before the first frame. After that frame, a key that was present
        // is gone.
        new GameObject("Gestion_Des_Elements_Dans_La_Scene").AddComponent<s_Gestion_Des_Elements_Dans_La_Scene>().initPlayerPrefs = true;
        Engine.Frame(0.02f);
        Assert.False(PlayerPrefs.HasKey("Qualif_Course_Unlock"));
    }

    [Fact]
    public void The_unlock_marks_follow_the_player_prefs()
    {
        PlayerPrefs.SetString("Mini_Epreuve_2_Unlock", "True");
        PlayerPrefs.SetString("Mini_Epreuve_Coupe2_Unlock", "True");
        PlayerPrefs.SetString("Qualif_Niveau_En_Cours", "Oui");
        GameObject badge = new GameObject("New");
        badge.transform.localPosition = new Vector3(0, 100, 0);
        badge.AddComponent<boutonNew>();
        GameObject cup = new GameObject("Coupe2");
        cup.AddComponent<Renderer>().enabled = false;
        cup.AddComponent<coupe>().nom = "Mini_Epreuve_Coupe2";
        GameObject otherCup = new GameObject("Coupe3");
        otherCup.AddComponent<Renderer>().enabled = false;
        otherCup.AddComponent<coupe>().nom = "Mini_Epreuve_Coupe3";
        lapin_Victoire lapin = Play.Wire(new GameObject("Lapin").AddComponent<lapin_Victoire>());
        Play.Run(0.3f);

        // Challenge 2 is unlocked, so the "New" badge comes down to y 0. Only the cup whose key is
        // "True" shows, and the rabbit stands at its victory place with happy eyes.
        Assert.Equal(0, badge.transform.localPosition.y);
        Assert.True(cup.renderer.enabled);
        Assert.False(otherCup.renderer.enabled);
        Assert.Equal(new Vector3(-3.287016f, -2.988461f, 0), lapin.transform.localPosition);
        Assert.Equal(new[] { "Oeil_Lapin_Happy" }, Play.Sent("oeil_Droit", "jouerAnimation").ToArray());

        Engine.Reset();
        PlayerPrefs.SetString("Mini_Epreuve_2_Unlock", "True");
        PlayerPrefs.SetInt("MiniGameCoach", 1);
        badge = new GameObject("New");
        badge.transform.localPosition = new Vector3(0, 100, 0);
        badge.AddComponent<boutonNew>();
        lapin = Play.Wire(new GameObject("Lapin").AddComponent<lapin_Victoire>());
        Play.Run(0.3f);
        // With MiniGameCoach at 1 the badge stays at 100, and the left eye cries.
        Assert.Equal(100, badge.transform.localPosition.y);
        Assert.Equal(new[] { "Oeil_Lapin_Pleure" }, Play.Sent("oeil_Gauche", "jouerAnimation").ToArray());
    }

    [Fact]
    public void The_best_score_is_shown_digit_by_digit()
    {
        PlayerPrefs.SetFloat("Best_Score_Course", 12.5f);
        Afficher_Best_Score best = Play.Wire(new GameObject("Best").AddComponent<Afficher_Best_Score>());
        best.Pour_La_Course = true;
        Play.Run(0.1f);

        // 12.5 is shown as tens of seconds 1, units 2, tenths 5 and hundredths 0, one digit per
        // object.
        Assert.Equal(new[] { "1" }, Play.Sent("obj_Chiffre_Dixaine_Seconde", "Change_Chiffre").ToArray());
        Assert.Equal(new[] { "2" }, Play.Sent("obj_Chiffre_Metre", "Change_Chiffre").ToArray());
        Assert.Equal(new[] { "5" }, Play.Sent("obj_Chiffre_Dixieme", "Change_Chiffre").ToArray());
        Assert.Equal(new[] { "0" }, Play.Sent("obj_Chiffre_Centieme", "Change_Chiffre").ToArray());
    }

    [Fact]
    public void The_debug_keys_mark_the_next_dialogue_and_start_again_after_the_last()
    {
        PlayerPrefs.SetInt("Dialogue_0", 1);
        new GameObject("Scenario").AddComponent<_Scenario_Texte>();
        Engine.Frame(0.02f);
        foreach (int i in new[] { 1, 2, 3 })
        {
            Input.SetKey("v", true);
            Engine.Frame(0.02f);
            Input.SetKey("v", false);
            Engine.Frame(0.02f);
            // Each press and release of "v" marks the next Dialogue key, and Dialogue_0 was set
            // before.
            Assert.Equal(1, PlayerPrefs.GetInt("Dialogue_" + i));
        }
        Input.SetKey("v", true);
        Engine.Frame(0.02f);
        // With 0 to 3 marked, a further "v" starts again and leaves only Dialogue_0 set. "b" marks
        // Conseil_0 alone.
        Assert.Equal(new[] { 1, 0, 0, 0 }, Enumerable.Range(0, 4).Select(i => PlayerPrefs.GetInt("Dialogue_" + i)));

        Input.SetKey("b", true);
        Engine.Frame(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("Conseil_0"));
        Assert.Equal(0, PlayerPrefs.GetInt("Conseil_1"));
    }

    [Fact]
    public void The_speech_starts_after_its_wait_with_the_music()
    {
        Manager_Audio music = Music();
        animDiscours speech = Play.Wire(new GameObject("Discours").AddComponent<animDiscours>());
        speech.gameObject.AddComponent<AudioSource>();
        speech.anim_Perso_01.AddComponent<Animation>();
        speech.WaitBefoStart = 1;
        speech.b_Timer = true;

        // With a 1 s wait, nothing plays at 0.9 s. By 1.1 s the arrival animation plays, the music
        // plays and the fade target is 0.4.
        Play.Run(0.9f);
        Assert.False(speech.anim_Perso_01.animation.isPlaying);
        Play.Run(0.2f);
        Assert.True(speech.anim_Perso_01.animation.IsPlaying("Perso_01_Arrivee_Bis"));
        Assert.True(music.audio.isPlaying);
        Assert.Equal(0.4f, music.target);
    }

    [Fact]
    public void The_sliding_panels_go_to_their_place_and_back()
    {
        GameObject quiz = new GameObject("Gestionnaire_Quiz");
        move_Barre_des_MenuY panel = new GameObject("Reponse").AddComponent<move_Barre_des_MenuY>();
        panel.transform.localPosition = new Vector3(0, -10, 0);
        panel.backPosition = -10;
        panel.GestionnaireQuiz = quiz;
        Frise_move_Barre_des_MenuY friseY = new GameObject("FriseY").AddComponent<Frise_move_Barre_des_MenuY>();
        friseY.transform.localPosition = new Vector3(0, 5, 0);
        friseY.posInit = 0;
        move_Barre_des_MenuX panelX = new GameObject("PanneauX").AddComponent<move_Barre_des_MenuX>();
        panelX.transform.localPosition = new Vector3(8, 0, 0);
        move_Barre_des_MenuY loading = new GameObject("Loading").AddComponent<move_Barre_des_MenuY>();
        loading.transform.localPosition = new Vector3(0, 20, 0);
        loading.posInit = 11;
        loading.backPosition = 20;
        loading.loading = true;
        // After 0.5 s the vertical frieze is at 0, the horizontal panel at x 0, and the loading
        // panel at 11.
        Play.Run(0.5f);
        Assert.Equal(0, friseY.transform.localPosition.y);
        Assert.Equal(0, panelX.transform.localPosition.x);
        Assert.Equal(11, loading.transform.localPosition.y);

        panel.SendMessage("Back");
        loading.SendMessage("Back");
        Play.Run(1);
        Assert.Equal(-10, panel.transform.localPosition.y);
        Assert.Equal(20, loading.transform.localPosition.y);
        // The QuestionSuivante count is taken after the return, so the assert after Start_Moving
        // sees only new ones.
        int arrivals = Play.Sent("Gestionnaire_Quiz", "QuestionSuivante").Count;

        panel.SendMessage("Start_Moving");
        loading.SendMessage("Start_Moving");
        Play.Run(1);
        Assert.Equal(0, panel.transform.localPosition.y);
        Assert.True(Play.Sent("Gestionnaire_Quiz", "QuestionSuivante").Count > arrivals);
        // The loading panel arrives at 11 and is back at 20 within 3 s more without a Back
        // message.
        Assert.Equal(11, loading.transform.localPosition.y);
        Play.Run(3);
        Assert.Equal(20, loading.transform.localPosition.y);
    }

    [Fact]
    public void The_small_effects_run_by_themselves()
    {
        GameObject confetti = new GameObject("Confetti(Clone)");
        confetti.AddComponent<Confetti>();
        GameObject stamp = new GameObject("Tampon");
        stamp.AddComponent<Renderer>().enabled = false;
        stamp.AddComponent<AudioSource>().clip = new AudioClip { length = 30 };
        stamp.AddComponent<tampon>();
        Anneaux_Player rings = new GameObject("Anneaux").AddComponent<Anneaux_Player>();
        GameObject wheel = new GameObject("Roue");
        wheel.AddComponent<roue_velo>();
        Lapin_Piste lapin = new GameObject("Lapin").AddComponent<Lapin_Piste>();
        lapin.gameObject.AddComponent<Renderer>();
        lapin.transform.position = new Vector3(-13, 0, 0);
        Script_Plot_Depart plot = new GameObject("Plot").AddComponent<Script_Plot_Depart>();
        plot.transform.position = new Vector3(-13, 0, 0);
        Script_Plot_Depart turn = new GameObject("Plot_Virage").AddComponent<Script_Plot_Depart>();
        turn.Virage = true;

        rings.SendMessage("Scale");
        Play.Run(0.04f);
        Assert.True(rings.transform.localScale.x > 1);
        Play.Run(0.1f);
        // The rings grow past scale 1 at first, and by 0.14 s they are back to exactly 1 with
        // Scale_Up cleared.
        Assert.Equal(1, rings.transform.localScale.x);
        Assert.False(rings.Scale_Up);
        Assert.False(stamp.audio.isPlaying);
        stamp.renderer.enabled = true;
        Engine.Frame(0.02f);
        // The stamp sound starts only in the frame after its renderer is turned on.
        Assert.True(stamp.audio.isPlaying);
        // The wheel is expected at 360 - 300 × 0.16 = 312 degrees, that is 300 degrees per second
        // over the 0.16 s run so far.
        Assert.Equal(360 - 300 * 0.16f, wheel.transform.eulerAngles.z, 2);
        Assert.False(lapin.renderer.enabled);
        lapin.SendMessage("initLapin");
        Assert.True(lapin.renderer.enabled);
        // The rabbit at x -13 starts hidden until initLapin, and the start plot at x -13 is moved
        // down to y -100.
        Assert.Equal(-100, plot.transform.localPosition.y);

        turn.SendMessage("FinDeVirage", 10);
        Play.Run(2.1f);
        // FinDeVirage with 10 must bring the turn plot to x 20 within 2.1 s. The confetti is still
        // there then, but gone 6 s later.
        Assert.Equal(20, turn.transform.position.x);
        Assert.NotNull(GameObject.Find("Confetti(Clone)"));
        Play.Run(6);
        Assert.Null(GameObject.Find("Confetti(Clone)"));
    }
}
