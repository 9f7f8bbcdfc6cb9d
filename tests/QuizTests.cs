using UnityEngine;
using Xunit;

public class QuizTests
{
    public QuizTests() { Engine.Reset(); }

    [Fact]
    public void Menu_Depuis_Resultat_closes_the_results_screen()
    {
        Frise_Manager_Boutons buttons = new GameObject("Boutons").AddComponent<Frise_Manager_Boutons>();
        new GameObject("Resultat_Cinq(Clone)");

        buttons.SendMessage("Menu_Depuis_Resultat");
        Engine.Frame(0.02f);

        Assert.Null(GameObject.Find("Resultat_Cinq(Clone)"));
    }

    [Fact]
    public void The_touch_wheel_counts_dates_down_and_up_in_36_degree_steps()
    {
        new GameObject("Chiffre").tag = "Chiffres";
        Frise_touch wheel = new GameObject("Roue").AddComponent<Frise_touch>();
        wheel.obj = new GameObject("Cylindre");
        Engine.Frame(0.02f);
        Assert.Equal(new[] { "0" }, Play.Sent("Chiffre", "New_Value").ToArray());

        Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, -20) });
        Play.Run(1);
        int raised = wheel.Compteur_Date;
        Assert.InRange(raised, 4, 7);
        Assert.Equal(-36 * raised, wheel.Next_Valeur);

        Input.SetTouches();
        Engine.Frame(0.02f);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 20) });
        Play.Run(1);
        Assert.True(wheel.Compteur_Date < raised);
    }
}
