/*
 * On Start, announces this object's name to the scene manager object
 * "Gestion_Des_Elements_Dans_La_Scene" so it can be destroyed later when the screen changes. When
 * the level is not qualified, a Hub screen shifts its button group and moves the continue button
 * off-screen. After a short wait, a main-menu (MP) screen shows the coach if any mini-game is
 * unlocked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class s_Prevenir_De_Son_Existence : MonoBehaviour
{
    public bool Hub;

    public bool MP;

    public GameObject obj_Coach;

    public GameObject obj_ShadowCoach;

    public virtual IEnumerator Start()
    {
        GameObject gameObject = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
        // The name sent is the instance name, such as "MP(Clone)", which is what the manager's
        // table matches.
        gameObject.SendMessage("Nouvel_Objet_Dans_La_Scene", base.name);
        // Only the exact value "Non" triggers the Hub change; a missing key does not.
        if (PlayerPrefs.GetString("Qualif_Niveau_En_Cours") == "Non")
        {
            if (this.Hub)
            {
                gameObject = GameObject.Find("G_Boutons");
                Vector3 localPosition = gameObject.transform.localPosition;
                localPosition.x = 1.094622f;
                gameObject.transform.localPosition = localPosition;
                gameObject = GameObject.Find("b_05_Continuer");
                Vector3 position = gameObject.transform.position;
                // Setting world y to -100 takes the continue button out of view rather than
                // disabling it.
                position.y = -100f;
                gameObject.transform.position = position;
            }
        }
        // The 0.08 s wait comes before the unlock keys are read.
        yield return new WaitForSeconds(0.08f);
        if (PlayerPrefs.GetString("Mini_Epreuve_1_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_2_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_3_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_4_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_5_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_6_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_7_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_8_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_9_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_10_Unlock") == "True")
        {
            if (this.MP)
            {
                this.obj_Coach.SendMessage("InitTransparence");
                this.obj_ShadowCoach.SendMessage("ShadowCoach");
            }
        }
    }

    public virtual void Update()
    {
    }
}
