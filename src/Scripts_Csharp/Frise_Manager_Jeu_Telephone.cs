/*
 * Handles a four-digit code entry. Chiffre_En_Cours counts how many digits are entered, from 0 to
 * 4. Ajouter_Chiffre stores the next digit in its slot and shows it. SupprChiffre clears the last
 * digit. End_Mini_Game_Telephone compares the entry with the expected digits and reports the
 * result to Gestionnaire_Quiz.
 */
using System;
using UnityEngine;

[Serializable]
public class Frise_Manager_Jeu_Telephone : MonoBehaviour
{
    public GameObject obj_Num_01;

    public GameObject obj_Num_02;

    public GameObject obj_Num_03;

    public GameObject obj_Num_04;

    /// <summary>
    /// This is the index of the next free slot as well as the number of digits entered.
    /// </summary>
    public int Chiffre_En_Cours;

    public int Valeur_Chiffre_01;

    public int Valeur_Chiffre_02;

    public int Valeur_Chiffre_03;

    public int Valeur_Chiffre_04;

    public int bonne_Rep_Chiffre_01;

    public int bonne_Rep_Chiffre_02;

    public int bonne_Rep_Chiffre_03;

    public int bonne_Rep_Chiffre_04;

    /// <summary>
    /// A fifth digit matches no branch, so once four digits are entered any more input is ignored
    /// until one is deleted.
    /// </summary>
    public void Ajouter_Chiffre(int Chiffre)
    {
        if (Chiffre_En_Cours == 0)
        {
            Valeur_Chiffre_01 = Chiffre;
            obj_Num_01.SendMessage("Tel_Chiffre", Chiffre);
            Chiffre_En_Cours = 1;
        }
        else if (Chiffre_En_Cours == 1)
        {
            Valeur_Chiffre_02 = Chiffre;
            obj_Num_02.SendMessage("Tel_Chiffre", Chiffre);
            Chiffre_En_Cours = 2;
        }
        else if (Chiffre_En_Cours == 2)
        {
            Valeur_Chiffre_03 = Chiffre;
            obj_Num_03.SendMessage("Tel_Chiffre", Chiffre);
            Chiffre_En_Cours = 3;
        }
        else if (Chiffre_En_Cours == 3)
        {
            Valeur_Chiffre_04 = Chiffre;
            obj_Num_04.SendMessage("Tel_Chiffre", Chiffre);
            Chiffre_En_Cours = 4;
        }
    }

    /// <summary>
    /// Only the most recently filled slot is cleared: its value goes back to 0 and its display gets
    /// 20 instead of a digit. With the count at 0 nothing happens.
    /// </summary>
    public void SupprChiffre()
    {
        if (Chiffre_En_Cours == 1)
        {
            Valeur_Chiffre_01 = 0;
            obj_Num_01.SendMessage("Tel_Chiffre", 20);
            Chiffre_En_Cours = 0;
        }
        else if (Chiffre_En_Cours == 2)
        {
            Valeur_Chiffre_02 = 0;
            obj_Num_02.SendMessage("Tel_Chiffre", 20);
            Chiffre_En_Cours = 1;
        }
        else if (Chiffre_En_Cours == 3)
        {
            Valeur_Chiffre_03 = 0;
            obj_Num_03.SendMessage("Tel_Chiffre", 20);
            Chiffre_En_Cours = 2;
        }
        else if (Chiffre_En_Cours == 4)
        {
            Valeur_Chiffre_04 = 0;
            obj_Num_04.SendMessage("Tel_Chiffre", 20);
            Chiffre_En_Cours = 3;
        }
    }

    /// <summary>
    /// A partial entry always fails even when the digits so far match. For example, with expected
    /// digits 1, 2, 3 and 4 and only 1, 2 and 3 entered, the count is 3 and the answer is reported
    /// as wrong.
    /// </summary>
    public void End_Mini_Game_Telephone()
    {
        if (Chiffre_En_Cours == 4 && Valeur_Chiffre_01 == bonne_Rep_Chiffre_01 && Valeur_Chiffre_02 == bonne_Rep_Chiffre_02 && Valeur_Chiffre_03 == bonne_Rep_Chiffre_03 && Valeur_Chiffre_04 == bonne_Rep_Chiffre_04)
        {
            GameObject Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
            Gestionnaire_Quiz.SendMessage("AfficherBonneReponse");
        }
        else
        {
            GameObject Gestionnaire_Quiz = GameObject.Find("Gestionnaire_Quiz");
            Gestionnaire_Quiz.SendMessage("AfficherMauvaiseReponse");
        }
    }
}
