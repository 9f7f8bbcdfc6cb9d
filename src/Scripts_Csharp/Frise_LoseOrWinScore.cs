/*
 * After a configurable delay, it triggers the win-or-lose handling on its own GameObject and can
 * then reveal an extra display.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Frise_LoseOrWinScore : MonoBehaviour
{
    public float offset;

    public GameObject obj_Score;

    public GameObject obj_Affiche_Avis;

    public bool b_Avis;

    public IEnumerator Start()
    {
        // The coroutine waits offset plus half a second, so an offset of 1 gives a 1.5 second
        // pause before the handlers run.
        yield return new WaitForSeconds(offset + 0.5f);
        // This reaches every component on this same GameObject that defines Lose_Or_Win.
        SendMessage("Lose_Or_Win");

        if (b_Avis)
        {
            obj_Affiche_Avis.renderer.enabled = true;
        }
    }

    public void Update()
    {
    }
}
