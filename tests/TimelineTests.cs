/*
 * Tests Frise_Zero_Un_Frise, a ten-date timeline. Unlock prefs set the coach images, dragging or
 * the date buttons change Compteur, and the play button appears only on unlocked dates. Timeline
 * builds the frise and its two tagged date buttons; Press clicks at a point. The expected position
 * is (9 - Compteur) times Deplacement_Par_Nombre_De_Date.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TimelineTests
{
    public TimelineTests() { Engine.Reset(); }

    // The coach's timeline: ten challenge dates, the "play" button and the two date buttons.
    static Frise_Zero_Un_Frise Timeline()
    {
        Frise_Zero_Un_Frise frise = Play.Wire(new GameObject("Regle").AddComponent<Frise_Zero_Un_Frise>());
        frise.Valeur_Min = 0;
        frise.Valeur_Max = 9;
        // obj is the part that moves, so every position assertion below reads its local y.
        frise.obj.transform.localPosition = new Vector3(0, 5, 0);
        foreach (string name in new[] { "Date_Suivante", "Date_Precedente" })
        {
            GameObject button = new GameObject(name);
            button.tag = "Date";
            button.transform.position = new Vector3(name == "Date_Suivante" ? 8 : -8, -4, 0);
            // Each date button gets a collider tagged Date at x 8 or -8 and y -4, the points Press
            // clicks.
            button.AddComponent<BoxCollider>();
        }
        Engine.Frame(0.02f);
        return frise;
    }

    static void Press(float x, float y)
    {
        // Sets the mouse to (100x, 100y), then holds the button for one frame and releases it on
        // the next, so a full press and release are seen.
        Input.mousePosition = new Vector3(x * 100, y * 100);
        Input.SetMouseButton(0, true);
        Engine.Frame(0.02f);
        Input.SetMouseButton(0, false);
        Engine.Frame(0.02f);
    }

    /// <summary>
    /// Both tables are indexed by Compteur: the wheel texts must include Years[c], and the
    /// description must start with Texts[c].
    /// </summary>
    static readonly string[] Texts = { "Je recycle", "Je respect", "Après le s", "Je prends ", "Si je vois", "J'économis", "J'éteins l", "J'aide les", "J'utilise ", "Je fais du" };
    static readonly string[] Years = { "1791", "1792", "1804", "1850", "1861", "1876", "1900", "1903", "1907", "1920" };

    [Fact]
    public void The_timeline_marks_the_unlocked_challenges()
    {
        PlayerPrefs.SetString("Mini_Epreuve_2_Unlock", "True");
        Frise_Zero_Un_Frise frise = Timeline();

        // Unlocking challenge 2 also leaves challenge 1 marked "True", and only coach digit 4 is
        // moved while digit 5 stays at 0.
        Assert.Equal("True", PlayerPrefs.GetString("Mini_Epreuve_1_Unlock"));
        Assert.Equal(new[] { "Defi_I_2" }, Play.Sent("Coach_Im_4", "OtherSprite").ToArray());
        Assert.Equal(new[] { "Cadre_01" }, Play.Sent("Im_4", "OtherSprite").ToArray());
        Assert.Equal(3.100883f, frise.Coach_Chiffre_4.transform.localPosition.y);
        Assert.Equal(0, frise.Coach_Chiffre_5.transform.localPosition.y);
    }

    [Fact]
    public void Dragging_moves_the_dates_and_settles_on_one()
    {
        Frise_Zero_Un_Frise frise = Timeline();
        Input.mousePosition = new Vector3(0, 0);
        Input.SetMouseButton(0, true);
        // The mouse is held while it moves 20 px left per frame, ending 200 px from where the drag
        // began; 3 s after release the frise has settled.
        for (int i = 0; i < 10; i++)
        {
            Engine.Frame(0.02f);
            Input.mousePosition = new Vector3(-20 * (i + 1), 0);
        }
        Input.SetMouseButton(0, false);
        Play.Run(3);

        Assert.InRange(frise.Compteur, 1, 9);
        // The position follows Compteur: for Compteur 1 it is (9 - 1) = 8 steps, the same value
        // the button test checks.
        Assert.Equal((9 - frise.Compteur) * frise.Deplacement_Par_Nombre_De_Date, frise.obj.transform.localPosition.y, 3);
        string[] years = new[] { "Roue_01", "Roue_02", "Roue_03", "Roue_04", "Roue_05", "Roue_06", "Roue_07" }
            .Select(r => Play.Sent(r, "NewText").Last()).ToArray();
        Assert.Contains(Years[frise.Compteur], years);
        Assert.StartsWith(Texts[frise.Compteur], Play.Sent("Texte_Fise", "New_String").Last());
    }

    [Fact]
    public void The_date_buttons_step_one_date_and_play_shows_only_on_an_unlocked_one()
    {
        Frise_Zero_Un_Frise frise = Timeline();
        Press(8, -4);
        Play.Run(1);
        // The next-date button moves Compteur from 0 to 1 and hides the play button at y 1000,
        // since date 1 is not unlocked here.
        Assert.Equal(1, frise.Compteur);
        Assert.Equal(8 * frise.Deplacement_Par_Nombre_De_Date, frise.obj.transform.localPosition.y, 3);
        Assert.Equal(1000, frise.obj_Jouer_Mini_Game.transform.localPosition.y);

        Press(-8, -4);
        Play.Run(1);
        Assert.Equal(0, frise.Compteur);
        // Back on date 0, which Timeline itself marks unlocked, the play button returns to its
        // shown position.
        Assert.Equal(-3.680868f, frise.obj_Jouer_Mini_Game.transform.localPosition.y);

        // Starting the mini-game creates Mini_Game_1 and records its number, and date presses are
        // then ignored until PauseFrise is sent.
        frise.SendMessage("Jouer_Mini_Game");
        Assert.Equal(1, Play.Count("Mini_Game_1(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("Mini_Epreuve_En_Cours"));
        Press(8, -4);
        Play.Run(1);
        Assert.Equal(0, frise.Compteur);
        frise.SendMessage("PauseFrise");
        Press(8, -4);
        Play.Run(1);
        Assert.Equal(1, frise.Compteur);
    }
}
