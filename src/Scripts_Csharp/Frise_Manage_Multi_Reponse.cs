/*
 * Tracks six on/off answer choices, each paired with an object whose renderer shows its state, and
 * checks them against six expected values. Each toggle method flips one flag and sets the renderer
 * to match. VerifierBonneReponse then compares all six flags with the Verif_ fields and reports
 * the result to the object named Gestionnaire_Quiz.
 */
using System;
using UnityEngine;

[Serializable]
public class Frise_Manage_Multi_Reponse : MonoBehaviour
{
    public bool OnOff_01;

    public bool OnOff_02;

    public bool OnOff_03;

    public bool OnOff_04;

    public bool OnOff_05;

    public bool OnOff_06;

    /// <summary>
    /// The expected states default to true, so unless the inspector changes them, a correct answer
    /// means all six choices are switched on.
    /// </summary>
    public bool Verif_OnOff_01 = true;

    public bool Verif_OnOff_02 = true;

    public bool Verif_OnOff_03 = true;

    public bool Verif_OnOff_04 = true;

    public bool Verif_OnOff_05 = true;

    public bool Verif_OnOff_06 = true;

    public GameObject obj_01;

    public GameObject obj_02;

    public GameObject obj_03;

    public GameObject obj_04;

    public GameObject obj_05;

    public GameObject obj_06;

    /// <summary>
    /// The renderer always takes the new flag value, so the display matches the flag after any
    /// call. All six methods work the same way on their own flag and object.
    /// </summary>
    public void obj_01_OnOff()
    {
        if (OnOff_01)
        {
            OnOff_01 = false;
            obj_01.renderer.enabled = false;
        }
        else
        {
            OnOff_01 = true;
            obj_01.renderer.enabled = true;
        }
    }

    public void obj_02_OnOff()
    {
        if (OnOff_02)
        {
            OnOff_02 = false;
            obj_02.renderer.enabled = false;
        }
        else
        {
            OnOff_02 = true;
            obj_02.renderer.enabled = true;
        }
    }

    public void obj_03_OnOff()
    {
        if (OnOff_03)
        {
            OnOff_03 = false;
            obj_03.renderer.enabled = false;
        }
        else
        {
            OnOff_03 = true;
            obj_03.renderer.enabled = true;
        }
    }

    public void obj_04_OnOff()
    {
        if (OnOff_04)
        {
            OnOff_04 = false;
            obj_04.renderer.enabled = false;
        }
        else
        {
            OnOff_04 = true;
            obj_04.renderer.enabled = true;
        }
    }

    public void obj_05_OnOff()
    {
        if (OnOff_05)
        {
            OnOff_05 = false;
            obj_05.renderer.enabled = false;
        }
        else
        {
            OnOff_05 = true;
            obj_05.renderer.enabled = true;
        }
    }

    public void obj_06_OnOff()
    {
        if (OnOff_06)
        {
            OnOff_06 = false;
            obj_06.renderer.enabled = false;
        }
        else
        {
            OnOff_06 = true;
            obj_06.renderer.enabled = true;
        }
    }

    /// <summary>
    /// The answer passes only if every one of the six flags equals its expected value. For example,
    /// with all expected values true and only OnOff_03 still false, the answer is reported as
    /// wrong.
    /// </summary>
    public void VerifierBonneReponse()
    {
        if (Verif_OnOff_01 == OnOff_01 && Verif_OnOff_02 == OnOff_02 && Verif_OnOff_03 == OnOff_03 && Verif_OnOff_04 == OnOff_04 && Verif_OnOff_05 == OnOff_05 && Verif_OnOff_06 == OnOff_06)
        {
            // The quiz manager is looked up by name on each call, so an active object named
            // Gestionnaire_Quiz must exist when the answer is checked.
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
