/*
 * After 0.2 s, reads whether the current level is qualified ("Oui"). If so it places this object
 * at one local x/y and plays the happy eye animation on both eyes; otherwise it uses another
 * position and the crying animation. The local z is kept in both cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class lapin_Victoire : MonoBehaviour
{
    public GameObject oeil_Droit;

    public GameObject oeil_Gauche;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.2f);
        // Any value other than "Oui", including a missing key, takes the crying branch.
        if (PlayerPrefs.GetString("Qualif_Niveau_En_Cours") == "Oui")
        {
            base.transform.localPosition = new Vector3(-3.287016f, -2.988461f, base.transform.localPosition.z);
            this.oeil_Droit.SendMessage("jouerAnimation", "Oeil_Lapin_Happy");
            this.oeil_Gauche.SendMessage("jouerAnimation", "Oeil_Lapin_Happy");
        }
        else
        {
            base.transform.localPosition = new Vector3(-3.816859f, -3.050422f, base.transform.localPosition.z);
            this.oeil_Droit.SendMessage("jouerAnimation", "Oeil_Lapin_Pleure");
            this.oeil_Gauche.SendMessage("jouerAnimation", "Oeil_Lapin_Pleure");
        }
    }

    public virtual void Update()
    {
    }
}
