/*
 * Keeps a table of instantiated screen names, each paired with a 0/1 presence flag. Objects report
 * their own name through Nouvel_Objet_Dans_La_Scene and Enlever_Objet_De_La_Scene, which set that
 * flag. ViderLaScene destroys every object currently flagged present and then loads a new screen
 * prefab by name. Pressing "t" loads "MP". When initPlayerPrefs is set, all saved PlayerPrefs are
 * erased at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class s_Gestion_Des_Elements_Dans_La_Scene : MonoBehaviour
{
    public bool initPlayerPrefs;

    /// <summary>
    /// Each row holds a string name at index 0 and a boxed int flag at index 1. The names include
    /// the "(Clone)" suffix that instantiated objects carry, so only exact clone names match.
    /// </summary>
    public object[][] arr_QuiSeTrouveDansEcran;

    public s_Gestion_Des_Elements_Dans_La_Scene()
    {
        this.arr_QuiSeTrouveDansEcran = new object[][] { new object[] { "MP(Clone)", 0 }, new object[] { "Infos(Clone)", 0 }, new object[] { "Choix_Persos(Clone)", 0 }, new object[] { "Choix_Epreuve(Clone)", 0 }, new object[] { "Sport_Saut_En_Longueur(Clone)", 0 }, new object[] { "Sport_Natation(Clone)", 0 }, new object[] { "Sport_Course(Clone)", 0 }, new object[] { "Tuto(Clone)", 0 }, new object[] { "Resultat_Epreuve(Clone)", 0 }, new object[] { "Phrases_Coach(Clone)", 0 }, new object[] { "Menu_Pause(Clone)", 0 }, new object[] { "Guide_Coach_1(Clone)", 0 }, new object[] { "Hub_Fin_De_Partie(Clone)", 0 }, new object[] { "Resultat_Epreuve_Saut(Clone)", 0 }, new object[] { "Guide_Coach_1_InGame(Clone)", 0 }, new object[] { "Resultat_Epreuve_Course(Clone)", 0 }, new object[] { "Resultat_Epreuve_Course(Clone)", 0 }, new object[] { "Tuto_Fin(Clone)", 0 }, new object[] { "Resultat_Epreuve_Natation(Clone)", 0 }, new object[] { "Sport_Course_Demi(Clone)", 0 }, new object[] { "Sport_Course_Finale(Clone)", 0 }, new object[] { "Mini_Game_1(Clone)", 0 }, new object[] { "Sport_Saut_En_Longueur_Demi(Clone)", 0 }, new object[] { "Sport_Saut_En_Longueur_Finale(Clone)", 0 }, new object[] { "Sport_Natation_Demi(Clone)", 0 }, new object[] { "Sport_Natation_Finale(Clone)", 0 }, new object[] { "Mini_Game_2(Clone)", 0 }, new object[] { "Mini_Game_3(Clone)", 0 }, new object[] { "Mini_Game_4(Clone)", 0 }, new object[] { "Mini_Game_5(Clone)", 0 }, new object[] { "Mini_Game_6(Clone)", 0 }, new object[] { "Mini_Game_7(Clone)", 0 }, new object[] { "Mini_Game_8(Clone)", 0 }, new object[] { "Mini_Game_9(Clone)", 0 }, new object[] { "Mini_Game_10(Clone)", 0 }, new object[] { "Hub_Defi_Termine(Clone)", 0 }, new object[] { "Hub_Le_Defi_Du_Coach(Clone)", 0 } };
    }

    public virtual void Start()
    {
        if (this.initPlayerPrefs)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public virtual void Check_Presence()
    {
    }

    public virtual void Nouvel_Objet_Dans_La_Scene(string nom)
    {
        for (int i = 0; i < this.arr_QuiSeTrouveDansEcran.Length; i++)
        {
            if (nom == (string)this.arr_QuiSeTrouveDansEcran[i][0])
            {
                // Every row whose name matches is flagged, so a name listed twice gets both rows
                // set. A name not in the table is silently ignored.
                this.arr_QuiSeTrouveDansEcran[i][1] = 1;
            }
        }
    }

    public virtual void Enlever_Objet_De_La_Scene(string nom)
    {
        for (int i = 0; i < this.arr_QuiSeTrouveDansEcran.Length; i++)
        {
            if (nom == (string)this.arr_QuiSeTrouveDansEcran[i][0])
            {
                this.arr_QuiSeTrouveDansEcran[i][1] = 0;
            }
        }
    }

    public virtual void ViderLaScene(string name)
    {
        GameObject gameObject;
        for (int i = 0; i < this.arr_QuiSeTrouveDansEcran.Length; i++)
        {
            // The cast works because every flag is stored as a boxed int, either 0 or 1.
            if ((int)this.arr_QuiSeTrouveDansEcran[i][1] == 1)
            {
                // Lookup is by exact name and finds one active object, so only one object per
                // flagged name is destroyed. The flags themselves are not cleared here.
                gameObject = GameObject.Find((string)this.arr_QuiSeTrouveDansEcran[i][0]);
                UnityEngine.Object.Destroy(gameObject);
            }
        }
        // The new screen is loaded from the Resources path "Structure_Jeu/" + name, so name must
        // match a prefab there. For example, "MP" loads "Structure_Jeu/MP", whose instance is
        // named "MP(Clone)".
        gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Structure_Jeu/" + name, typeof(GameObject)));
        Resources.UnloadUnusedAssets();
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("t"))
        {
            this.ViderLaScene("MP");
        }
    }
}
