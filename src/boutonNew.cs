/*
 * After a short delay, lifts this object to local y = 0 when at least one of the ten mini-game
 * unlock keys holds "True" and the "MiniGameCoach" key has never been saved. Otherwise it leaves
 * the object where it was placed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class boutonNew : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // The check happens 0.2 s after Start rather than in the first frame.
        yield return new WaitForSeconds(0.2f);
        // Only the exact string "True" counts; a missing key reads as an empty string and fails
        // the test.
        if (PlayerPrefs.GetString("Mini_Epreuve_1_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_2_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_3_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_4_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_5_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_6_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_7_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_8_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_9_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_10_Unlock") == "True")
        {
            if (!PlayerPrefs.HasKey("MiniGameCoach"))
            {
                Vector3 newPosition = base.transform.localPosition;
                newPosition.y = 0;
                base.transform.localPosition = newPosition;
            }
        }
    }

    public virtual void Update()
    {
    }
}
