/*
 * Drives the quiz components with messages, simulated frames, touches and mouse input, then checks
 * PlayerPrefs, how many clones exist by name, and the display messages that found no receiver.
 * Each test builds its objects by hand. The Manager helper wires the quiz manager with its answer
 * panel and sliding board, and most tests call InitQuiz on it first, so that any answer check has
 * a current question to record into "Rep_0". Shown texts and numbers are read back through
 * Play.Sent, which parses the engine's log of unreceived SendMessage calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests
{
    /// <summary>
    /// xUnit builds a new QuizTests for every fact, so Engine.Reset runs before each test.
    /// </summary>
    public QuizTests() { Engine.Reset(); }

    [Fact]
    public void Menu_Depuis_Resultat_closes_the_results_screen()
    {
        Frise_Manager_Boutons buttons = new GameObject("Boutons").AddComponent<Frise_Manager_Boutons>();
        // The results clone exists only by name; the handler is expected to find it by that name
        // and remove it.
        new GameObject("Resultat_Cinq(Clone)");

        buttons.SendMessage("Menu_Depuis_Resultat");
        // The lookup waits one frame, so a removal that only takes effect at the end of that frame
        // still passes.
        Engine.Frame(0.02f);

        Assert.Null(GameObject.Find("Resultat_Cinq(Clone)"));
    }

    [Fact]
    public void The_touch_wheel_counts_dates_down_and_up_in_36_degree_steps()
    {
        // The tagged object has no receiver, so whatever the wheel sends it lands in the log and
        // can be read back.
        new GameObject("Chiffre").tag = "Chiffres";
        Frise_touch wheel = new GameObject("Roue").AddComponent<Frise_touch>();
        wheel.obj = new GameObject("Cylindre");
        Engine.Frame(0.02f);
        // After its first frame the wheel is expected to have sent "0" to the digit exactly once.
        Assert.Equal(new[] { "0" }, Play.Sent("Chiffre", "New_Value").ToArray());

        // A touch moving 20 units down each frame for one second (50 frames) is expected to raise
        // the counter by 4 to 7 steps, with Next_Valeur at -36 per step; 5 steps, for example,
        // give -180.
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, -20) });
        Play.Run(1);
        int raised = wheel.Compteur_Date;
        Assert.InRange(raised, 4, 7);
        Assert.Equal(-36 * raised, wheel.Next_Valeur);

        // One frame with no touches ends the first drag before the upward one starts.
        Input.SetTouches();
        Engine.Frame(0.02f);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 20) });
        Play.Run(1);
        // Only the direction is checked here, not the size of the drop.
        Assert.True(wheel.Compteur_Date < raised);
    }

    // The quiz's manager with its answer panel "Reponse" and the board that slides in it.
    static Frise_Gestionnaire_Quiz Manager()
    {
        // Wire fills every empty GameObject field, so obj_Reponse and obj_Reponse_Board exist
        // before they are renamed.
        Frise_Gestionnaire_Quiz quiz = Play.Wire(new GameObject("Gestionnaire_Quiz").AddComponent<Frise_Gestionnaire_Quiz>());
        quiz.gameObject.AddComponent<AudioSource>();
        quiz.obj_Reponse.name = "Reponse";
        // Y -10 is the hidden place that later tests expect the panel to return to.
        quiz.obj_Reponse.transform.position = new Vector3(0, -10, 0);
        quiz.obj_Reponse_Board.name = "Board";
        // Parenting makes the board's localPosition relative to the panel, which is what the tests
        // check.
        quiz.obj_Reponse_Board.transform.parent = quiz.obj_Reponse.transform;
        Frise_move_Barre_des_MenuY board = quiz.obj_Reponse_Board.AddComponent<Frise_move_Barre_des_MenuY>();
        board.Move = false;
        // The board starts still at local y -6, the same value as its backPosition.
        board.transform.localPosition = new Vector3(0, -6, 0);
        board.backPosition = -6;
        board.GestionnaireQuiz = quiz.gameObject;
        // One frame lets the new components run once before any message arrives.
        Engine.Frame(0.02f);
        return quiz;
    }

    static string Answer()
    {
        // Last throws if nothing was sent, so callers must have triggered an answer before reading
        // it.
        return Play.Sent("T_Reponse", "New_String").Last();
    }

    [Fact]
    public void A_series_of_ten_questions_records_each_answer_and_ends_on_the_results()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        Frise_Manager_Boutons buttons = new GameObject("Boutons").AddComponent<Frise_Manager_Boutons>();
        // Rep_3 is preset to 1 so the test can see InitQuiz clear it.
        PlayerPrefs.SetInt("Rep_3", 1);
        quiz.SendMessage("InitQuiz");
        Engine.Frame(0.02f);
        Assert.Equal(1, Play.Count("01_Quiz_QCM(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_3"));
        Assert.Equal(1, PlayerPrefs.GetInt("SerieDeQuestionEnCours"));

        string[] names = { "01_Quiz_QCM", "02_Quiz_Vrai_Faux", "03_Quiz_Slider_Browser", "04_Quiz_QCM", "05_Quiz_Camembert",
            "06_Quiz_QCM", "07_Quiz_QCM", "08_Quiz_Multi_Reponse", "09_Quiz_QCM", "10_Quiz_QCM" };
        for (int q = 0; q < 10; q++)
        {
            // Every third answer is wrong (q = 2, 5 and 8), which gives the 1, 1, 0 pattern
            // checked after the loop.
            bool right = q % 3 != 2;
            buttons.SendMessage(right ? "BonneReponse" : "MauvaiseReponse");
            Assert.Equal(right ? 1 : 0, PlayerPrefs.GetInt("Rep_" + q));
            // Answering is expected to raise the panel to y 0 at once; the board then has one
            // second to slide to local y 0.
            Assert.Equal(0, quiz.obj_Reponse.transform.position.y);
            Play.Run(1);
            Assert.Equal(0, quiz.obj_Reponse_Board.transform.localPosition.y);
            // The last question spawns no next one, so the swap checks stop after q = 8.
            // Q_En_Cours is expected to equal q + 1 at that point.
            if (q < 9)
            {
                Assert.Equal(0, Play.Count(names[q] + "(Clone)"));
                Assert.Equal(1, Play.Count(names[q + 1] + "(Clone)"));
                Assert.Equal(q + 1, PlayerPrefs.GetInt("Q_En_Cours"));
            }
            if (q == 3)
            {
                GameObject groupe = new GameObject("Groupe");
                groupe.transform.parent = GameObject.Find("05_Quiz_Camembert(Clone)").transform;
                new GameObject("Cylinder").transform.parent = groupe.transform;
            }
            // Back_Question_Suivante is expected to hide the panel again within half a second.
            quiz.SendMessage("Back_Question_Suivante");
            Play.Run(0.5f);
            Assert.Equal(-10, quiz.obj_Reponse.transform.position.y);
        }
        Assert.Single(Play.Sent("Cylinder", "StartMiniGAme"));
        Assert.Equal(0, Play.Count("10_Quiz_QCM(Clone)"));
        // Seven right answers out of ten lead to the Resultat_Un_Quatre screen.
        Assert.Equal(1, Play.Count("Resultat_Un_Quatre(Clone)"));
        Assert.Equal(new[] { 1, 1, 0, 1, 1, 0, 1, 1, 0, 1 }, Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetInt("Rep_" + i)));

        // A new series from the results is expected to drop the results, spawn question 11 and
        // count series 2.
        buttons.SendMessage("Nouvelle_Serie_Depuis_Resultat");
        Engine.Frame(0.02f);
        Assert.Equal(0, Play.Count("Resultat_Un_Quatre(Clone)"));
        Assert.Equal(1, Play.Count("11_Quiz_QCM(Clone)"));
        Assert.Equal(2, PlayerPrefs.GetInt("SerieDeQuestionEnCours"));
        quiz.SendMessage("Exit_Depuis_Quiz");
        Engine.Frame(0.02f);
        Assert.Equal(0, Play.Count("11_Quiz_QCM(Clone)"));
    }

    [Fact]
    public void An_answer_with_a_gap_shows_the_gap_before_the_answer()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        quiz.SendMessage("InitQuiz");
        // The text passed in is expected to come before the answer text; a wrong answer also
        // records 0, sends the Mauvaise_Reponse sprite and moves Icon_Win to x 5.
        quiz.SendMessage("AfficherMauvaiseReponse_PlusDiff", "Gap. ");
        Assert.StartsWith("Gap. Elle légalise", Answer());
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_0"));
        Assert.Equal(new[] { "Mauvaise_Reponse" }, Play.Sent("obj_Bonne_Mauvaise_Reponse", "OtherSprite").ToArray());
        Assert.Equal(5, quiz.Icon_Win.transform.localPosition.x);
        // The right-answer call records 1 and moves Icon_Win to x 1.2.
        quiz.SendMessage("AfficherBonneReponse_PlusDiff", "Gap. ");
        Assert.Equal(1, PlayerPrefs.GetInt("Rep_0"));
        Assert.Equal(1.2f, quiz.Icon_Win.transform.localPosition.x);
    }

    [Fact]
    public void The_quiz_buttons_open_and_close_the_quit_box_and_leave_the_quiz()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        Frise_Manager_Boutons buttons = new GameObject("Boutons").AddComponent<Frise_Manager_Boutons>();
        quiz.SendMessage("InitQuiz");
        buttons.SendMessage("Quitter_Oui_Non");
        Assert.Equal(1, Play.Count("Quit_Yes_No(Clone)"));
        buttons.SendMessage("Quitter_Non");
        Engine.Frame(0.02f);
        Assert.Equal(0, Play.Count("Quit_Yes_No(Clone)"));

        // A right answer first raises the panel, so leaving the quiz must also bring it and the
        // board back down.
        buttons.SendMessage("BonneReponse");
        buttons.SendMessage("Quitter_Oui_Non");
        buttons.SendMessage("Menu_Depuis_Quiz");
        Engine.Frame(0.02f);
        Assert.Equal(0, Play.Count("Quit_Yes_No(Clone)"));
        Assert.Equal(0, Play.Count("01_Quiz_QCM(Clone)"));
        Assert.Equal(-10, quiz.obj_Reponse.transform.position.y);
        Assert.Equal(-7.795666f, quiz.obj_Reponse_Board.transform.localPosition.y);
        Assert.Equal(3, quiz.QuizMenuEtChiffreEnCours.transform.localPosition.y);

        // Each of the two buttons is expected to log one ExternalEval window.open call.
        buttons.SendMessage("Tremplin_94");
        buttons.SendMessage("planning_familial");
        Assert.Equal(2, Engine.Logged.Count(l => l.StartsWith("ExternalEval window.open('http://")));
    }

    [Fact]
    public void The_date_slider_answers_exactly_within_its_margin_or_wrong()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        quiz.SendMessage("InitQuiz");
        Frise_DAte slider = Play.Wire(new GameObject("Slider_Date").AddComponent<Frise_DAte>());
        // A value sent before the first 0.3 s have passed is expected to leave date_ at 0.
        slider.SendMessage("Value", 0.5f);
        Assert.Equal(0, slider.date_);
        Play.Run(0.3f);

        // Slider values are fractions of 114, so 0.5, 64/114 and 67/114 stand for 57, 64 and 67
        // steps; 0.5 shows as 1957.
        slider.SendMessage("Value", 0.5f);
        Assert.Equal(1957, slider.date_);
        Assert.Equal("1957", Play.Sent("Cursor", "NewText").Last());
        // 1957 counts as wrong with a ten-year message; 64/114 counts as right with a three-year
        // message; 67/114 shows the plain answer.
        slider.SendMessage("VerifierBonneReponse");
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_0"));
        Assert.StartsWith("Petite erreur à 10 ans.", Answer());

        slider.SendMessage("Value", 64f / 114);
        slider.SendMessage("VerifierBonneReponse");
        Assert.Equal(1, PlayerPrefs.GetInt("Rep_0"));
        Assert.StartsWith("Petite erreur à 3 ans.", Answer());

        slider.SendMessage("Value", 67f / 114);
        slider.SendMessage("VerifierBonneReponse");
        Assert.StartsWith("Elle légalise", Answer());
    }

    [Fact]
    public void The_pie_turns_with_the_mouse_and_answers_within_ten_points()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        quiz.SendMessage("InitQuiz");
        Frise_rott pie = Play.Wire(new GameObject("Cylinder").AddComponent<Frise_rott>());
        pie.Cercle_Femme_2.AddComponent<Renderer>();
        // The drag starts with a click at the screen origin, inside the 20 by 20 box of Zone.
        pie.Limite_Souris = -5;
        GameObject area = new GameObject("Zone");
        area.AddComponent<BoxCollider>().size = new Vector3(20, 20, 1);
        pie.SendMessage("StartMiniGAme");
        Play.Click(0, 0);

        // The mouse sits 18° above the negative x axis, so the pie angle is expected at 180 - 18 =
        // 162, with 10 for pourcentage_F and "90" on Texte_H.
        Input.mousePosition = new Vector3(-100, 100 * Mathf.Abs((float)System.Math.Tan(18 * System.Math.PI / 180)));
        // The button stays down from here to the end of the test, so the second position is also
        // read as a drag.
        Input.SetMouseButton(0, true);
        Play.Run(0.1f);
        Assert.Equal(162, pie.angle, 0);
        Assert.Equal(10, pie.pourcentage_F);
        Assert.Equal("90", Play.Sent("Texte_H", "Poucentage").Last());
        Assert.False(pie.Cercle_Femme_2.renderer.enabled);
        pie.SendMessage("End_Mini_Game");
        Assert.Equal(1, PlayerPrefs.GetInt("Rep_0"));
        Assert.StartsWith("Elle légalise", Answer());

        // At 60 the answer falls outside the ten-point margin, so Rep_0 goes back to 0 and
        // Cercle_Femme_2's renderer shows again.
        Input.mousePosition = new Vector3(32.49f, 100);
        Play.Run(0.1f);
        Assert.Equal(60, pie.pourcentage_F);
        Assert.True(pie.Cercle_Femme_2.renderer.enabled);
        pie.SendMessage("End_Mini_Game");
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_0"));
        Assert.StartsWith("Vous aviez la bonne réponse à 50% près.", Answer());
    }

    [Fact]
    public void The_phone_answers_right_only_for_the_expected_number()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        quiz.SendMessage("InitQuiz");
        Frise_Manager_Jeu_Telephone phone = Play.Wire(new GameObject("Telephone").AddComponent<Frise_Manager_Jeu_Telephone>());
        // The expected number is 3 9 1 9.
        phone.bonne_Rep_Chiffre_01 = 3; phone.bonne_Rep_Chiffre_02 = 9; phone.bonne_Rep_Chiffre_03 = 1; phone.bonne_Rep_Chiffre_04 = 9;
        Frise_Manager_Boutons buttons = new GameObject("Boutons").AddComponent<Frise_Manager_Boutons>();
        buttons.obj_ManagerJeu_Telephone = phone.gameObject;

        // The keys shown give the digits 3, 9, 1 and 4, so a key's name is not the digit it
        // enters; the fifth key must leave the four displays unchanged.
        foreach (string key in new[] { "Chiffre04", "Chiffre10", "Chiffre02", "Chiffre05" }) buttons.SendMessage(key);
        buttons.SendMessage("Chiffre01");
        Assert.Equal(new[] { "3", "9", "1", "4" }, new[] { "obj_Num_01", "obj_Num_02", "obj_Num_03", "obj_Num_04" }.Select(n => Play.Sent(n, "Tel_Chiffre").Last()));
        buttons.SendMessage("Valider_Quiz_Telephone");
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_0"));

        // After deleting, the fourth display is expected to receive "20"; adding 9 then completes
        // 3919, which counts as right.
        buttons.SendMessage("SupprChiffre");
        Assert.Equal("20", Play.Sent("obj_Num_04", "Tel_Chiffre").Last());
        phone.SendMessage("Ajouter_Chiffre", 9);
        buttons.SendMessage("Valider_Quiz_Telephone");
        Assert.Equal(1, PlayerPrefs.GetInt("Rep_0"));
    }

    [Fact]
    public void The_several_answers_question_is_right_only_when_every_mark_matches()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        quiz.SendMessage("InitQuiz");
        Frise_Manage_Multi_Reponse marks = Play.Wire(new GameObject("Multi").AddComponent<Frise_Manage_Multi_Reponse>());
        GameObject[] objs = { marks.obj_01, marks.obj_02, marks.obj_03, marks.obj_04, marks.obj_05, marks.obj_06 };
        foreach (GameObject o in objs) o.AddComponent<Renderer>().enabled = false;
        // Only marks 1, 3 and 5 are set to false here; the marks start hidden.
        marks.Verif_OnOff_01 = marks.Verif_OnOff_03 = marks.Verif_OnOff_05 = false;

        // Toggling 2, 4, 6 and then 1 leaves mark 1 on as well, so the answer counts as wrong.
        foreach (int i in new[] { 2, 4, 6, 1 }) marks.SendMessage("obj_0" + i + "_OnOff");
        Assert.Equal(new[] { true, true, false, true, false, true }, objs.Select(o => o.renderer.enabled));
        marks.SendMessage("VerifierBonneReponse");
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_0"));

        // Turning mark 1 off again leaves 2, 4 and 6 on, and the answer counts as right.
        marks.SendMessage("obj_01_OnOff");
        Assert.False(marks.obj_01.renderer.enabled);
        marks.SendMessage("VerifierBonneReponse");
        Assert.Equal(1, PlayerPrefs.GetInt("Rep_0"));
    }

    [Fact]
    public void The_year_wheel_follows_a_swipe_settles_and_answers()
    {
        Frise_Gestionnaire_Quiz quiz = Manager();
        quiz.SendMessage("InitQuiz");
        Frise_Zero_Un wheel = Play.Wire(new GameObject("Roue").AddComponent<Frise_Zero_Un>());
        wheel.gameObject.AddComponent<AudioSource>();
        wheel.Valeur_Min = 1900;
        wheel.Valeur_Max = 2014;
        Engine.Frame(0.02f);
        // With a range of 1900 to 2014 the counter starts at the maximum.
        Assert.Equal(2014, wheel.Compteur);

        // The swipe moves up 10 units each frame for 0.2 s, ends with an Ended touch, then gets
        // one second with no touch to settle.
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 10) });
        Play.Run(0.2f);
        Input.SetTouches(new Touch { phase = TouchPhase.Ended });
        Engine.Frame(0.02f);
        Input.SetTouches();
        Play.Run(1);

        Assert.InRange(wheel.Compteur, 1900, 2013);
        // The wheel's local y is expected to be the years below 2014 times the step; at 2010 that
        // is 4 steps.
        Assert.Equal((2014 - wheel.Compteur) * wheel.Deplacement_Par_Nombre_De_Date, wheel.obj.transform.localPosition.y, 3);
        // Seven labels, all different, are each expected within five years below and three above
        // the counter.
        string[] texts = new[] { "Roue_01", "Roue_02", "Roue_03", "Roue_04", "Roue_05", "Roue_06", "Roue_07" }.Select(r => Play.Sent(r, "NewText_Roue").Last()).ToArray();
        Assert.Equal(7, texts.Distinct().Count());
        Assert.All(texts, t => Assert.InRange(int.Parse(t), wheel.Compteur - 5, wheel.Compteur + 3));

        // Two years off still counts as right with a message naming the gap; six years off counts
        // as wrong.
        wheel.Bonne_Reponse = wheel.Compteur + 2;
        wheel.SendMessage("VerifierBonneReponse_Roue");
        Assert.Equal(1, PlayerPrefs.GetInt("Rep_0"));
        Assert.StartsWith("Vous vous êtes trompé de 2 ans.", Answer());
        wheel.Bonne_Reponse = wheel.Compteur + 6;
        wheel.SendMessage("VerifierBonneReponse_Roue");
        Assert.Equal(0, PlayerPrefs.GetInt("Rep_0"));
    }

    [Fact]
    public void The_score_reveal_waits_then_shows_the_advice()
    {
        Frise_LoseOrWinScore reveal = Play.Wire(new GameObject("Score").AddComponent<Frise_LoseOrWinScore>());
        reveal.obj_Affiche_Avis.AddComponent<Renderer>().enabled = false;
        // With offset 1, Lose_Or_Win must not be sent by 1.4 s but must have been sent once by 1.6
        // s; b_Avis makes the advice object show.
        reveal.offset = 1;
        reveal.b_Avis = true;
        Play.Run(1.4f);
        Assert.Empty(Play.Sent("Score", "Lose_Or_Win"));
        Play.Run(0.2f);
        Assert.Single(Play.Sent("Score", "Lose_Or_Win"));
        Assert.True(reveal.obj_Affiche_Avis.renderer.enabled);
    }

    [Fact]
    public void The_recipe_panels_slide_in_one_after_another_and_back()
    {
        Frise_Move_News_MP group = new GameObject("Recettes").AddComponent<Frise_Move_News_MP>();
        // The group is flagged parent; the 15 panels start still at y -6.9 with 2 as their target.
        group.parent = true;
        Frise_Move_News_MP[] panels = Enumerable.Range(1, 15).Select(i => new GameObject("Recette_" + i).AddComponent<Frise_Move_News_MP>()).ToArray();
        foreach (Frise_Move_News_MP panel in panels)
        {
            panel.Move = false;
            panel.posInit = 2;
            panel.transform.position = new Vector3(0, -6.9f, 0);
        }
        // After 0.25 s only the first panel has reached 2 and the last has not moved, so they rise
        // in turn; all are up by 2.25 s.
        Play.Run(0.25f);
        Assert.Equal(2, panels[0].transform.position.y);
        Assert.Equal(-6.9f, panels[14].transform.position.y);
        Play.Run(2);
        Assert.All(panels, p => Assert.Equal(2, p.transform.position.y));

        // MoveBack is expected to return the fourth panel to -6.9 within a second.
        panels[3].SendMessage("MoveBack");
        Play.Run(1);
        Assert.Equal(-6.9f, panels[3].transform.position.y);
        // InitPos on the group is expected to set every panel to y 0 at once.
        group.SendMessage("InitPos");
        Assert.All(panels, p => Assert.Equal(0, p.transform.position.y));
    }
}
