/*
 * Holds the handlers called by the interface buttons. Most of them look up scene objects by name
 * and forward a message, or create and remove prefab clones from Resources. Some handlers open
 * external pages in the browser. Others move the quiz between its menu, answer, result and
 * timeline screens. The digit handlers pass a number from 0 to 9 to the phone mini-game, and the
 * validate handlers ask that mini-game or the pie-chart game to finish. Prefabs created by
 * Instantiate get the suffix "(Clone)", and later handlers rely on that name to find them again.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Frise_Manager_Boutons : MonoBehaviour
{
    public GameObject obj_ManagerJeu;

    public GameObject obj_ManagerJeu_Telephone;

    public GameObject obj_InfoPlus;

    public GameObject obj_Gestionnaire_Quiz;

    public GameObject obj_Reponse;

    public GameObject obj_Board_Reponse;

    public GameObject obj_Roue_01;

    public GameObject obj_Roue_02;

    public  void Start()
    {
    }

    /// <summary>
    /// This and each of the link handlers below run JavaScript in the hosting web page to open a
    /// fixed address in a new browser tab. That only has an effect when the build runs inside a web
    /// page.
    /// </summary>
    public  void Tremplin_94()
    {
        Application.ExternalEval("window.open('http://www.cdad-valdemarne.justice.fr/adresses-utiles/fiche/id/430','_blank')");
    }

    public  void Centre_Hubertine_Auclert()
    {
        Application.ExternalEval("window.open('http://www.centre-hubertine-auclert.fr/','_blank')");
    }

    public  void Violences_conjugales_3219()
    {
        Application.ExternalEval("window.open('http://www.solidaritefemmes.org/ewb_pages/l/le-3919-violence-conjugale-infos.php','_blank')");
    }

    public  void planning_familial()
    {
        Application.ExternalEval("window.open('http://www.planning-familial.org/','_blank')");
    }

    public  void CNIDFF()
    {
        Application.ExternalEval("window.open('http://www.infofemmes.com/v2/accueil.html','_blank')");
    }

    public  void violencesfaitesauxfemmes()
    {
        Application.ExternalEval("window.open('http://www.violencesfaitesauxfemmes.com/index.php','_blank')");
    }

    public  void Annuaire_des_associations_MDDF()
    {
        Application.ExternalEval("window.open('http://femmes.gouv.fr/wp-content/uploads/2012/11/Annuaire-des-associations-MDDF-Edition-20122.pdf','_blank')");
    }

    public  void femmes_Gouv()
    {
        Application.ExternalEval("window.open('http://femmes.gouv.fr/','_blank')");
    }

    public  void Declaration()
    {
        Application.ExternalEval("window.open('http://www.assemblee-nationale.fr/histoire/femmes/olympe-de-gouges_declaration-des-droits-de-la-femme.asp','_blank')");
    }

    public  void BrivaBex()
    {
        Application.ExternalEval("window.open('http://www.brivabex.com','_blank')");
    }

    /// <summary>
    /// The references are looked up again by name on every call, so the fields always point at the
    /// current scene objects. The quiz manager must be told to exit before the answer panel is
    /// reset.
    /// </summary>
    public  void Menu_Depuis_En_Savoir_Plus()
    {
        obj_Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
        obj_Reponse = GameObject.Find("Reponse");
        obj_Board_Reponse = GameObject.Find("Reponse/Board");
        obj_Gestionnaire_Quiz.SendMessage("Exit_Depuis_Quiz");
        // A local y of exactly 0 marks the answer panel as shown. Only in that case is it moved
        // down to -10 and its board told to reset.
        if (obj_Reponse.transform.localPosition.y == 0f)
        {
            obj_Reponse.transform.localPosition = new Vector3(obj_Reponse.transform.localPosition.x, -10f, obj_Reponse.transform.localPosition.z);
            obj_Board_Reponse.SendMessage("Init_Exit_Quiz");
        }
        GameObject Rep_En_Savoir_Plus = GameObject.Find("Rep_En_Savoir_Plus(Clone)");
        // Destroy removes the object only at the end of the frame, so it is moved out of view
        // first to hide it at once.
        Rep_En_Savoir_Plus.transform.localPosition = new Vector3(Rep_En_Savoir_Plus.transform.localPosition.x, -10f, Rep_En_Savoir_Plus.transform.localPosition.z);
        Destroy(Rep_En_Savoir_Plus);
    }

    public  void Quitter_Oui_Non()
    {
        // The clone is named "Quit_Yes_No(Clone)", which is the name that Quitter_Non and
        // Menu_Depuis_Quiz search for.
        Instantiate(Resources.Load("Quit_Yes_No", typeof(GameObject)));
    }

    public  void Quitter_Non()
    {
        GameObject Quit_Yes_No = GameObject.Find("Quit_Yes_No(Clone)");
        Quit_Yes_No.transform.localPosition = new Vector3(Quit_Yes_No.transform.localPosition.x, -100f, Quit_Yes_No.transform.localPosition.z);
        Destroy(Quit_Yes_No);
    }

    /// <summary>
    /// This follows the same steps as Menu_Depuis_En_Savoir_Plus, but it removes the quit dialog,
    /// moved down to -100, instead of the info panel.
    /// </summary>
    public  void Menu_Depuis_Quiz()
    {
        obj_Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
        obj_Reponse = GameObject.Find("Reponse");
        obj_Board_Reponse = GameObject.Find("Reponse/Board");
        obj_Gestionnaire_Quiz.SendMessage("Exit_Depuis_Quiz");
        if (obj_Reponse.transform.localPosition.y == 0f)
        {
            obj_Reponse.transform.localPosition = new Vector3(obj_Reponse.transform.localPosition.x, -10f, obj_Reponse.transform.localPosition.z);
            obj_Board_Reponse.SendMessage("Init_Exit_Quiz");
        }
        GameObject Quit_Yes_No = GameObject.Find("Quit_Yes_No(Clone)");
        Quit_Yes_No.transform.localPosition = new Vector3(Quit_Yes_No.transform.localPosition.x, -100f, Quit_Yes_No.transform.localPosition.z);
        Destroy(Quit_Yes_No);
    }

    public  void Rep_En_Savoir_plus()
    {
        Instantiate(Resources.Load("Rep_En_Savoir_Plus", typeof(GameObject)));
    }

    /// <summary>
    /// The 0.3 second wait gives the Back message time to act before obj_InfoPlus is destroyed.
    /// </summary>
    public IEnumerator Exit_Rep_En_Savoir_plus()
    {
        obj_InfoPlus.SendMessage("Back");
        yield return new WaitForSeconds(0.3f);
        Destroy(obj_InfoPlus);
    }

    public  void Menu_Depuis_Resultat()
    {
        // Either of the two result screens can be open, so the second name is tried only when the
        // first one is not found.
        GameObject Resultat = GameObject.Find("Resultat_Un_Quatre(Clone)");
        if (Resultat == null) Resultat = GameObject.Find("Resultat_Cinq(Clone)");
        Destroy(Resultat);
    }

    public  void Frise_Depuis_Resultat()
    {
        Instantiate(Resources.Load("Frise", typeof(GameObject)));
    }

    public  void Nouvelle_Serie_Depuis_Resultat()
    {
        GameObject Resultat;
        if (GameObject.Find("Resultat_Un_Quatre(Clone)") != null)
        {
            Resultat = GameObject.Find("Resultat_Un_Quatre(Clone)");
        }
        else
        {
            Resultat = GameObject.Find("Resultat_Cinq(Clone)");
        }
        // The result screen is pushed 3 units along z before it is destroyed, so it stops showing
        // during the frame when the quiz starts again.
        Resultat.transform.localPosition = new Vector3(Resultat.transform.localPosition.x, Resultat.transform.localPosition.y, Resultat.transform.localPosition.z + 3f);
        obj_Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
        obj_Gestionnaire_Quiz.SendMessage("InitQuiz");
        Destroy(Resultat);
    }

    public  void Plus_Infos_MP()
    {
        obj_InfoPlus.SendMessage("Start_Moving");
    }

    public  void Exit_Plus_Infos_MP()
    {
        obj_InfoPlus.SendMessage("Back");
    }

    public  void b_histoireDuDroitDesFemmes()
    {
        Instantiate(Resources.Load("Frise", typeof(GameObject)));
    }

    public  void Exit_b_histoireDuDroitDesFemmes()
    {
        GameObject Frise = GameObject.Find("Frise(Clone)");
        Destroy(Frise);
    }

    public  void BonneReponse()
    {
        obj_Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
        obj_Gestionnaire_Quiz.SendMessage("AfficherBonneReponse");
    }

    public  void MauvaiseReponse()
    {
        obj_Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
        obj_Gestionnaire_Quiz.SendMessage("AfficherMauvaiseReponse");
    }

    public  void Valider_Quiz_Camembert()
    {
        obj_ManagerJeu.SendMessage("End_Mini_Game");
    }

    public  void Chiffre01()
    {
        // Each ChiffreNN button sends the digit NN minus one, so Chiffre01 sends 0 and Chiffre10
        // sends 9.
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 0);
    }

    public  void Chiffre02()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 1);
    }

    public  void Chiffre03()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 2);
    }

    public  void Chiffre04()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 3);
    }

    public  void Chiffre05()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 4);
    }

    public  void Chiffre06()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 5);
    }

    public  void Chiffre07()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 6);
    }

    public  void Chiffre08()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 7);
    }

    public  void Chiffre09()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 8);
    }

    public  void Chiffre10()
    {
        obj_ManagerJeu_Telephone.SendMessage("Ajouter_Chiffre", 9);
    }

    public  void SupprChiffre()
    {
        obj_ManagerJeu_Telephone.SendMessage("SupprChiffre");
    }

    public  void Valider_Quiz_Telephone()
    {
        obj_ManagerJeu_Telephone.SendMessage("End_Mini_Game_Telephone");
    }
}
