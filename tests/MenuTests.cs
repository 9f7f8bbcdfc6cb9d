using UnityEngine;
using Xunit;

public class MenuTests
{
    public MenuTests() { Engine.Reset(); }

    static Manage_Button Menu()
    {
        Manage_Button menu = Play.Wire(new GameObject("Menu").AddComponent<Manage_Button>());
        Engine.Frame(0.02f);
        return menu;
    }

    [Fact]
    public void Facebook_sign_in_is_refused_and_the_button_is_free_again_after_5_s()
    {
        Manage_Button menu = Menu();
        menu.obj_Facebook.AddComponent<Facebook>().obj_Manage_Button = menu.gameObject;

        menu.SendMessage("Facebook_Init");

        Assert.Equal(new[] { "... Attendre ...", "Oups! Un problème de connection est survenu." },
            Play.Sent("obj_Texte_Defilant", "New_Text").ToArray());
        Assert.Equal(100, menu.obj_G_Log.transform.localPosition.y);
        Assert.False(menu.Attendre_Init_Facebook);
        Play.Run(4.9f);
        Assert.False(menu.Attendre_Init_Facebook);
        Play.Run(0.2f);
        Assert.True(menu.Attendre_Init_Facebook);
    }
}
