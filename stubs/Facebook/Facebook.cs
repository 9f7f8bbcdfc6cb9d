// Stand-in for the game's Facebook component (its wrapper of the Facebook SDK), a sign-in service that is
// not rebuilt here. No sign-in can happen on these machines, so it answers as the real one does after a
// failed network call: by SendMessage to the object that holds Manage_Button.
using UnityEngine;

public class Facebook : MonoBehaviour
{
    public GameObject obj_Manage_Button;

    public void CallFBInit()
    {
        obj_Manage_Button.SendMessage("Probleme_Connexion");
    }

    public void CallFBInit2()
    {
        obj_Manage_Button.SendMessage("Facebook_Partage_Echec");
    }

    public void F_Com()
    {
        obj_Manage_Button.SendMessage("Facebook_Partage_Echec");
    }

    public void CallFBLogout()
    {
        obj_Manage_Button.SendMessage("Deconnexion");
    }
}
