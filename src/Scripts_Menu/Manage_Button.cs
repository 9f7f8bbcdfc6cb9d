/*
 * Routes the button presses of the menus, results hubs, pause screen and social-sharing panel to
 * the objects that handle them. Menu panels are swapped by instantiating a prefab from Resources,
 * destroying the previous panel found by its "(Clone)" name and telling the object named
 * Gestion_Des_Elements_Dans_La_Scene to drop it by that name. Most handlers first check
 * Attendre_Avant_Activation, a gate that Update reopens after temps_Avant_Activation seconds; the
 * loading coroutines close it so a second press cannot start a second load. The chosen event and
 * the unlock progress live in PlayerPrefs: the Load coroutines write Epreuve_En_Cours, and
 * Load_Epreuve_*, Hub_Rejouer and Hub_Continuer read it back to pick a prefab.
 */
using UnityEngine;
[System.Serializable]
public class Manage_Button : MonoBehaviour
{
    /// <summary>
    /// Input gate checked by nearly every handler. While false, Update counts timer up and sets it
    /// back to true once timer passes temps_Avant_Activation.
    /// </summary>
    public  bool Attendre_Avant_Activation;
    /// <summary>
    /// Delay in seconds before the gate reopens. Example: at 0.5 and 60 frames per second, about 31
    /// frames of roughly 0.0167 s each pass before presses are accepted again.
    /// </summary>
    public  float temps_Avant_Activation;
    /// <summary>
    /// Seconds counted since the gate closed. It is reset to 0 at the moment the gate reopens, so
    /// each closing starts a fresh count.
    /// </summary>
    public  float timer;
    /// <summary>
    /// Second gate, used only by the social-login buttons. It starts true, so those buttons work at
    /// once; a login, logout or picture request sets it false.
    /// </summary>
    public  bool Attendre_Init_Facebook = true;
    /// <summary>
    /// Seconds counted while the social gate is closed. Update reopens that gate once this passes
    /// 5.
    /// </summary>
    public  float b_Attendre_Facebook;
    /// <summary>
    /// The inspector value is replaced by the Start lookup 0.2 s after start. The Load and Hub
    /// coroutines send it Start_Moving, so they rely on that lookup having found an active object
    /// named Loading.
    /// </summary>
    public  GameObject obj_Loading;
    /// <summary>
    /// Optional marker. When it is set, opening the coach guide moves it to local y 100 and stores
    /// MiniGameCoach = 1.
    /// </summary>
    public  GameObject bouton_new;
    public  GameObject obj_manger_Jeu;
    public  GameObject obj_Player;
    /// <summary>
    /// Pause panel: local y 0 shows it, local y 100 hides it.
    /// </summary>
    public  GameObject obj_Groupe_Pause;
    public  GameObject obj_audio_Foule;
    public  GameObject obj_audio_Starter;
    /// <summary>
    /// Optional opponent. The pause handlers skip it when it is unassigned or destroyed.
    /// </summary>
    public  GameObject concurrent_01;
    public  GameObject concurrent_02;
    public  GameObject obj_Facebook;
    /// <summary>
    /// Moved to y 100 when a social request starts and back to y 0 when the settings menu is
    /// closed.
    /// </summary>
    public  GameObject obj_G_Log;
    public  GameObject obj_Texte_Defilant;
    /// <summary>
    /// Settings panel: local y 0 shows it, local y -17 puts it back in its resting place.
    /// </summary>
    public  GameObject obj_Menu_Parametre;
    /// <summary>
    /// Receives the choice for mini game 4. It must be assigned, because the two MiniGame4 handlers
    /// do not check it.
    /// </summary>
    public  GameObject sceneManager;
    public void Awake()
    {
        // Caps rendering at 60 frames per second. The timers in Update advance by Time.deltaTime,
        // so their delays stay in seconds whatever the frame rate.
        Application.targetFrameRate = 60;
    }
    public System.Collections.IEnumerator Start()
    {
        // The short wait gives the Loading object time to appear in the scene before
        // GameObject.Find looks for it. Find returns only active objects.
        yield return new WaitForSeconds(0.2f);
        obj_Loading = GameObject.Find("Loading");
    }
    public void Update()
    {
        // Reopens the input gate. The test is strictly greater than, so with
        // temps_Avant_Activation at 0 the gate reopens on the first frame with a nonzero delta.
        if (!Attendre_Avant_Activation)
        {
            timer += Time.deltaTime;
            if (!(timer <= temps_Avant_Activation))
            {
                Attendre_Avant_Activation = true;
                timer = 0;
            }
        }
        // Same pattern for the social gate, with a fixed 5-second cooldown. Example: after a login
        // request, presses to Facebook_Init are ignored until b_Attendre_Facebook goes past 5.
        if (!Attendre_Init_Facebook)
        {
            b_Attendre_Facebook += Time.deltaTime;
            if (!(b_Attendre_Facebook <= 5))
            {
                Attendre_Init_Facebook = true;
                b_Attendre_Facebook = 0;
            }
        }
    }
    public void ReloadLevel()
    {
        if (Attendre_Avant_Activation)
        {
            // Application.LoadLevel replaces the whole scene, so every panel instantiated by this
            // class goes away with it.
            Application.LoadLevel("Main_Elnerio_Saut_Longueur");
        }
    }
    public void ReloadLevel_Course()
    {
        if (Attendre_Avant_Activation)
        {
            Application.LoadLevel("Main_Elnerio_Course");
        }
    }
    public void Music_FadeOut(float fade)
    {
        if (Attendre_Avant_Activation)
        {
            // The music object is looked up by name on every call. If no active Music_Zen exists,
            // Find returns null and SendMessage throws.
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("FadeOut", fade);
        }
    }
    public void Music_FadeIn(float fade)
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("FadeIn", fade);
        }
    }
    public void Music_Restart(float vol)
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("Restart_Audio", vol);
        }
    }
    public void Load_Menu_Choix_Perso()
    {
        if (Attendre_Avant_Activation)
        {
            // The new character-choice panel is created before the main menu clone is destroyed.
            // The local is reused only to hold the next object looked up by name.
            GameObject instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Choix_Persos", typeof(GameObject)));
            instance = GameObject.Find("MP(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "MP(Clone)");
            // Frees prefab assets that no live object references any longer after the swap.
            Resources.UnloadUnusedAssets();
        }
    }
    public void Load_Guide_Conseil_Coach_Depuis_MP()
    {
        // The guide opens only if at least one of the ten Mini_Epreuve_N_Unlock keys holds exactly
        // "True", a case-sensitive match. The event unlock keys tested elsewhere use "Oui"
        // instead, so the two groups of flags are not interchangeable.
        if (Attendre_Avant_Activation) if (PlayerPrefs.GetString("Mini_Epreuve_1_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_2_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_3_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_4_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_5_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_6_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_7_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_8_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_9_Unlock") == "True" || PlayerPrefs.GetString("Mini_Epreuve_10_Unlock") == "True")
        {
            if (bouton_new)
            {
                Vector3 localPosition = bouton_new.transform.localPosition;
                localPosition.y = 100;
                bouton_new.transform.localPosition = localPosition;
                PlayerPrefs.SetInt("MiniGameCoach", 1);
            }
            GameObject instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Guide_Coach_1", typeof(GameObject)));
            instance = GameObject.Find("MP(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "MP(Clone)");
            Resources.UnloadUnusedAssets();
        }
    }
    public void Menu_Infos_Plus()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Menu_Info");
            nameTheObj.SendMessage("Start_Moving");
        }
    }
    public void Back_Menu_Infos_Plus()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Menu_Info");
            nameTheObj.SendMessage("Back");
        }
    }
    public void Load_MP_Depuis_Guide_Conseil_Coach()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("CheckMenuMusic");
            // A new main menu is built only when no end-of-game hub clone is present. The coach
            // guide is destroyed in either case.
            GameObject instance = GameObject.Find("Hub_Fin_De_Partie(Clone)");
            if (instance == null)
            {
                instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/MP", typeof(GameObject)));
            }
            instance = GameObject.Find("Guide_Coach_1(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "Guide_Coach_1(Clone)");
            Resources.UnloadUnusedAssets();
        }
    }
    public void Supprimer_Guide_Conseil_Coach()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("CheckMenuMusic");
            // In-game variant: the guide clone is removed and no replacement panel is
            // instantiated.
            GameObject instance = GameObject.Find("Guide_Coach_1_InGame(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "Guide_Coach_1_InGame(Clone)");
            Resources.UnloadUnusedAssets();
        }
    }
    public void Retour_Menu_MP_Depuis_Menu_Choix_Perso()
    {
        if (Attendre_Avant_Activation)
        {
            // Back step: rebuilds MP, then removes the character-choice clone.
            GameObject instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/MP", typeof(GameObject)));
            instance = GameObject.Find("Choix_Persos(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "Choix_Persos(Clone)");
            Resources.UnloadUnusedAssets();
        }
    }
    public void Load_Menu_Choix_Epreuve()
    {
        if (Attendre_Avant_Activation)
        {
            // Forward step: Choix_Epreuve replaces Choix_Persos. The reverse step below swaps the
            // same two names the other way round.
            GameObject instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Choix_Epreuve", typeof(GameObject)));
            instance = GameObject.Find("Choix_Persos(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "Choix_Persos(Clone)");
            Resources.UnloadUnusedAssets();
        }
    }
    public void Retour_Menu_Choix_Perso_Depuis_Choix_Epreuve()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Choix_Persos", typeof(GameObject)));
            instance = GameObject.Find("Choix_Epreuve(Clone)");
            Destroy(instance);
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            instance.SendMessage("Enlever_Objet_De_La_Scene", "Choix_Epreuve(Clone)");
            Resources.UnloadUnusedAssets();
        }
    }
    /// <summary>
    /// Like every IEnumerator handler here, the body runs only when it is started as a coroutine. A
    /// plain call only creates the iterator and does nothing.
    /// </summary>
    public System.Collections.IEnumerator Load_Epreuve_Saut_Qualif()
    {
        // The jump qualifier needs Qualif_Course_Unlock == "Oui". Each later round needs the
        // unlock key of the round before it in the same sport.
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Qualif_Course_Unlock") == "Oui")
        {
            // Epreuve_En_Cours is read back by Load_Epreuve_Saut to choose the prefab, and later
            // by Hub_Rejouer.
            PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Saut");
            PlayerPrefs.SetString("Qualif_Saut_Joue_Une_Fois", "Oui");
            // Per-round value stored for the event. Jump rounds store 6.1, 7.1 and 8.4, sprint
            // rounds 14.1, 12.3 and 10.3, and swim rounds 24, 22 and 21.
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 6.1f);
            obj_Loading.SendMessage("Start_Moving");
            // Closes the gate so a repeated press during the 0.5 s wait is ignored. Update reopens
            // it after temps_Avant_Activation seconds.
            Attendre_Avant_Activation = false;
            // The wait lets the loading animation begin before the heavier prefab load.
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Saut();
        }
    }
    public System.Collections.IEnumerator Load_Epreuve_Saut_Demi()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Qualif_Saut_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Demi_Saut");
            PlayerPrefs.SetString("Demi_Saut_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 7.1f);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Saut();
        }
    }
    public System.Collections.IEnumerator Load_Epreuve_Saut_Finale()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Demi_Saut_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Finale_Saut");
            PlayerPrefs.SetString("Finale_Saut_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 8.4f);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Saut();
        }
    }
    public void Load_Epreuve_Saut()
    {
        GameObject instance;
        // Three independent tests on the stored round. If none matches, no event is instantiated,
        // but the event-choice panel below is still destroyed.
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Saut")
        {
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Saut_En_Longueur", typeof(GameObject)));
        }
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Saut")
        {
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Saut_En_Longueur_Demi", typeof(GameObject)));
        }
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Saut")
        {
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Saut_En_Longueur_Finale", typeof(GameObject)));
        }
        instance = GameObject.Find("Choix_Epreuve(Clone)");
        Destroy(instance);
        instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
        instance.SendMessage("Enlever_Objet_De_La_Scene", "Choix_Epreuve(Clone)");
        Resources.UnloadUnusedAssets();
    }
    public System.Collections.IEnumerator Load_Epreuve_Course_Qualif()
    {
        // The sprint qualifier checks no unlock key. It only needs the input gate to be open.
        if (Attendre_Avant_Activation)
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Course");
            PlayerPrefs.SetString("Qualif_Course_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 14.1f);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Course_100m();
        }
    }
    public System.Collections.IEnumerator Load_Epreuve_Course_Demi()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Qualif_Course_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Demi_Course");
            PlayerPrefs.SetString("Demi_Course_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 12.3f);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Course_100m();
        }
    }
    public System.Collections.IEnumerator Load_Epreuve_Course_Finale()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Demi_Course_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Finale_Course");
            PlayerPrefs.SetString("Finale_Course_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 10.3f);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Course_100m();
        }
    }
    public void Load_Epreuve_Course_100m()
    {
        GameObject instance;
        // As long as the key Tuto_Premiere_Fois has never been written, the tutorial is loaded
        // instead of the chosen round, and Epreuve_En_Cours is overwritten with "Tuto".
        // Hub_Continuer later turns that into "Qualif_Course".
        if (!PlayerPrefs.HasKey("Tuto_Premiere_Fois"))
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Tuto");
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Tuto", typeof(GameObject)));
        }
        else
        {
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Course")
            {
                instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Course", typeof(GameObject)));
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Course")
            {
                instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Course_Demi", typeof(GameObject)));
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Course")
            {
                instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Course_Finale", typeof(GameObject)));
            }
        }
        // Written on every path, including the tutorial and the semi-final and final rounds.
        PlayerPrefs.SetString("Qualif_Course_Joue_Une_Fois", "Oui");
        instance = GameObject.Find("Choix_Epreuve(Clone)");
        Destroy(instance);
        instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
        instance.SendMessage("Enlever_Objet_De_La_Scene", "Choix_Epreuve(Clone)");
        Resources.UnloadUnusedAssets();
    }
    public System.Collections.IEnumerator Load_Epreuve_Natation_Qualif()
    {
        // The swim qualifier is unlocked by Qualif_Saut_Unlock, the key that also unlocks the jump
        // semi-final.
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Qualif_Saut_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Natation");
            PlayerPrefs.SetString("Qualif_Natation_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 24);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Natation();
        }
    }
    public System.Collections.IEnumerator Load_Epreuve_Natation_Demi()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Qualif_Natation_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Demi_Natation");
            PlayerPrefs.SetString("Demi_Natation_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 22);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Natation();
        }
    }
    public System.Collections.IEnumerator Load_Epreuve_Natation_Finale()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Demi_Natation_Unlock") == "Oui")
        {
            PlayerPrefs.SetString("Epreuve_En_Cours", "Finale_Natation");
            PlayerPrefs.SetString("Finale_Natation_Joue_Une_Fois", "Oui");
            PlayerPrefs.SetFloat("Temps_De_Qualif_En_Cours", 21);
            obj_Loading.SendMessage("Start_Moving");
            Attendre_Avant_Activation = false;
            yield return new WaitForSeconds(0.5f);
            Load_Epreuve_Natation();
        }
    }
    public void Load_Epreuve_Natation()
    {
        GameObject instance;
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Natation")
        {
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Natation", typeof(GameObject)));
        }
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Natation")
        {
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Natation_Demi", typeof(GameObject)));
        }
        if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Natation")
        {
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Sport_Natation_Finale", typeof(GameObject)));
        }
        instance = GameObject.Find("Choix_Epreuve(Clone)");
        Destroy(instance);
        instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
        instance.SendMessage("Enlever_Objet_De_La_Scene", "Choix_Epreuve(Clone)");
        Resources.UnloadUnusedAssets();
    }
    public void Hub_Retour_Menu_MP()
    {
        if (Attendre_Avant_Activation)
        {
            // Music_Restart checks the same gate, which is already open here, so the music restart
            // always goes through.
            Music_Restart(0.4f);
            GameObject nameTheObj = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            // Hands the name of the target panel to the ViderLaScene handler on the scene-manager
            // object.
            nameTheObj.SendMessage("ViderLaScene", "MP");
        }
    }
    public void Hub_Retour_Menu_Choix_Sport()
    {
        if (Attendre_Avant_Activation)
        {
            Music_Restart(0.4f);
            GameObject nameTheObj = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            nameTheObj.SendMessage("ViderLaScene", "Choix_Epreuve");
        }
    }
    public System.Collections.IEnumerator Hub_Rejouer()
    {
        if (Attendre_Avant_Activation)
        {
            // The gate is closed before the wait. If Epreuve_En_Cours matches none of the nine
            // names below, for example "Tuto", nothing is sent and the gate simply reopens through
            // Update.
            Attendre_Avant_Activation = false;
            obj_Loading.SendMessage("Start_Moving");
            yield return new WaitForSeconds(0.5f);
            GameObject instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            // Each round maps to the prefab name its Load method instantiated. Example:
            // "Demi_Natation" leads to Sport_Natation_Demi.
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Saut")
            {
                instance.SendMessage("ViderLaScene", "Sport_Saut_En_Longueur");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Saut")
            {
                instance.SendMessage("ViderLaScene", "Sport_Saut_En_Longueur_Demi");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Saut")
            {
                instance.SendMessage("ViderLaScene", "Sport_Saut_En_Longueur_Finale");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Course")
            {
                instance.SendMessage("ViderLaScene", "Sport_Course");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Course")
            {
                instance.SendMessage("ViderLaScene", "Sport_Course_Demi");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Course")
            {
                instance.SendMessage("ViderLaScene", "Sport_Course_Finale");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Natation")
            {
                instance.SendMessage("ViderLaScene", "Sport_Natation");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Demi_Natation")
            {
                instance.SendMessage("ViderLaScene", "Sport_Natation_Demi");
            }
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Finale_Natation")
            {
                instance.SendMessage("ViderLaScene", "Sport_Natation_Finale");
            }
        }
    }
    public void Hub_Revenir_Choix_Sport()
    {
        if (Attendre_Avant_Activation)
        {
            // Identical to Hub_Retour_Menu_Choix_Sport.
            Music_Restart(0.4f);
            GameObject nameTheObj = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            nameTheObj.SendMessage("ViderLaScene", "Choix_Epreuve");
        }
    }
    public void Hub_Guide_Conseil_Coach()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("CheckSiPlusDeMusicQdOnReviensDansSelectionDefis", 0.4f);
            // The guide is opened on top of the current hub and no panel is destroyed. The local
            // is reassigned to a lookup whose result is not used.
            GameObject instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Guide_Coach_1", typeof(GameObject)));
            instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
            if (bouton_new)
            {
                Vector3 localPosition = bouton_new.transform.localPosition;
                localPosition.y = 100;
                bouton_new.transform.localPosition = localPosition;
                PlayerPrefs.SetInt("MiniGameCoach", 1);
            }
            Resources.UnloadUnusedAssets();
        }
    }
    public System.Collections.IEnumerator Hub_Continuer()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject instance;
            // After the tutorial, continuing starts the real sprint qualifier: the stored round is
            // switched to Qualif_Course and Sport_Course is passed to ViderLaScene.
            if (PlayerPrefs.GetString("Epreuve_En_Cours") == "Tuto")
            {
                obj_Loading.SendMessage("Start_Moving");
                Attendre_Avant_Activation = false;
                yield return new WaitForSeconds(0.5f);
                PlayerPrefs.SetString("Epreuve_En_Cours", "Qualif_Course");
                instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
                instance.SendMessage("ViderLaScene", "Sport_Course");
            }
            else
            {
                // For any other round, the unlocked-items panel is added. The gate stays open.
                instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Elements_Debloque", typeof(GameObject)));
            }
        }
    }
    public void Mettre_Jeu_En_Pause()
    {
        if (Attendre_Avant_Activation)
        {
            if (obj_audio_Foule)
            {
                // Optional sounds are tested with Unity's implicit bool conversion, which is false
                // for unassigned and destroyed objects alike. The crowd is muted rather than
                // paused.
                obj_audio_Foule.audio.mute = true;
            }
            if (obj_audio_Starter)
            {
                obj_audio_Starter.audio.Pause();
            }
            // obj_manger_Jeu and obj_Player are not checked and must be assigned. The same
            // PauseMode message is sent when pausing and when resuming.
            obj_manger_Jeu.SendMessage("PauseMode");
            obj_Player.SendMessage("PauseMode");
            if (concurrent_01)
            {
                concurrent_01.SendMessage("PauseMode");
            }
            if (concurrent_02)
            {
                concurrent_02.SendMessage("PauseMode");
            }
            // Moves the pause panel into view at y 0. Arreter_La_Pause moves it back to y 100.
            Vector3 localPosition = obj_Groupe_Pause.transform.localPosition;
            localPosition.y = 0;
            obj_Groupe_Pause.transform.localPosition = localPosition;
        }
    }
    public void Arreter_La_Pause()
    {
        if (Attendre_Avant_Activation)
        {
            if (obj_audio_Foule)
            {
                obj_audio_Foule.audio.mute = false;
            }
            if (obj_audio_Starter)
            {
                obj_audio_Starter.audio.Play();
            }
            // Same messages as in Mettre_Jeu_En_Pause. Only the audio calls and the panel position
            // differ.
            obj_manger_Jeu.SendMessage("PauseMode");
            obj_Player.SendMessage("PauseMode");
            if (concurrent_01)
            {
                concurrent_01.SendMessage("PauseMode");
            }
            if (concurrent_02)
            {
                concurrent_02.SendMessage("PauseMode");
            }
            Vector3 localPosition = obj_Groupe_Pause.transform.localPosition;
            localPosition.y = 100;
            obj_Groupe_Pause.transform.localPosition = localPosition;
        }
    }
    /// <summary>
    /// Tutorial variant: no opponents and no pause panel are involved, only the audio, the game
    /// manager and the player.
    /// </summary>
    public void Mettre_Jeu_En_Pause_Tuto()
    {
        if (Attendre_Avant_Activation)
        {
            if (obj_audio_Foule)
            {
                obj_audio_Foule.audio.mute = true;
            }
            if (obj_audio_Starter)
            {
                obj_audio_Starter.audio.Pause();
            }
            obj_manger_Jeu.SendMessage("PauseMode");
            obj_Player.SendMessage("PauseMode");
        }
    }
    public void Arreter_La_Pause_Tuto()
    {
        if (Attendre_Avant_Activation)
        {
            if (obj_audio_Foule)
            {
                obj_audio_Foule.audio.mute = false;
            }
            if (obj_audio_Starter)
            {
                obj_audio_Starter.audio.Play();
            }
            obj_manger_Jeu.SendMessage("PauseMode");
            obj_Player.SendMessage("PauseMode");
        }
    }
    public void Debloque_Epreuve()
    {
        // Acts only while the stored round is Qualif_Saut. In any other round the press does
        // nothing.
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Saut")
        {
            GameObject nameTheObj = GameObject.Find("Gestion_Decors");
            nameTheObj.SendMessage("Affichage_De_Vignette");
        }
    }
    public void Vignette_Conseil()
    {
        if (Attendre_Avant_Activation && PlayerPrefs.GetString("Epreuve_En_Cours") == "Qualif_Saut")
        {
            GameObject nameTheObj = GameObject.Find("Gestion_Decors");
            nameTheObj.SendMessage("Affichage_Score");
        }
    }
    public void Facebook_Init()
    {
        // Needs both gates open. Closing the social gate blocks login, logout and picture requests
        // for just over 5 seconds.
        if (Attendre_Avant_Activation && Attendre_Init_Facebook)
        {
            // The status text is changed first, so the wait message is on screen while the init
            // request is made.
            obj_Texte_Defilant.SendMessage("New_Text", "... Attendre ...");
            obj_Facebook.SendMessage("CallFBInit");
            Attendre_Init_Facebook = false;
            Vector3 localPosition = obj_G_Log.transform.localPosition;
            // Moves the login group to y 100. Quit_Facebook_Menu_Parametre brings it back to y 0.
            localPosition.y = 100;
            obj_G_Log.transform.localPosition = localPosition;
        }
    }
    public void Facebook_LogOut()
    {
        if (Attendre_Avant_Activation && Attendre_Init_Facebook)
        {
            obj_Facebook.SendMessage("CallFBLogout");
            Attendre_Init_Facebook = false;
            Vector3 localPosition = obj_G_Log.transform.localPosition;
            localPosition.y = 100;
            obj_G_Log.transform.localPosition = localPosition;
        }
    }
    /// <summary>
    /// The three status handlers check neither gate, so they update the scrolling text whenever
    /// they are called.
    /// </summary>
    public void Deconnexion()
    {
        obj_Texte_Defilant.SendMessage("New_Text", "Vous êtes déconnecté de Facebook.");
    }
    public void Connexion()
    {
        obj_Texte_Defilant.SendMessage("New_Text", "Bravo! Vous êtes connecté à Facebook.");
    }
    public void Probleme_Connexion()
    {
        obj_Texte_Defilant.SendMessage("New_Text", "Oups! Un problème de connection est survenu.");
    }
    public void Facebook_Com()
    {
        if (Attendre_Avant_Activation)
        {
            obj_Facebook.SendMessage("F_Com");
        }
    }
    public void Facebook_Take_Pic()
    {
        // Shows the settings panel at y 0 before the second init request, and closes the social
        // gate like a login does.
        if (Attendre_Avant_Activation && Attendre_Init_Facebook)
        {
            Vector3 localPosition = obj_Menu_Parametre.transform.localPosition;
            localPosition.y = 0;
            obj_Menu_Parametre.transform.localPosition = localPosition;
            obj_Facebook.SendMessage("CallFBInit2");
            Attendre_Init_Facebook = false;
        }
    }
    public void Facebook_Menu_Parametre()
    {
        if (Attendre_Avant_Activation)
        {
            Vector3 localPosition = obj_Menu_Parametre.transform.localPosition;
            localPosition.y = 0;
            obj_Menu_Parametre.transform.localPosition = localPosition;
        }
    }
    /// <summary>
    /// Checks neither gate. It reverses Facebook_Init's move: the settings panel goes to y -17 and
    /// the login group to y 0.
    /// </summary>
    public void Quit_Facebook_Menu_Parametre()
    {
        Vector3 localPosition = obj_Menu_Parametre.transform.localPosition;
        Vector3 vector2 = obj_G_Log.transform.localPosition;
        localPosition.y = -17;
        vector2.y = 0;
        obj_Menu_Parametre.transform.localPosition = localPosition;
        obj_G_Log.transform.localPosition = vector2;
        obj_Texte_Defilant.SendMessage("New_Text", "Souhaitez-vous être connecté à Facebook ?");
    }
    public void Facebook_Partage_Reussi()
    {
        // The settings panel is shown again at y 0 after a share, whether it succeeded or failed.
        obj_Texte_Defilant.SendMessage("New_Text", "Bravo! Vous avez partagé votre score sur Facebook.");
        Vector3 localPosition = obj_Menu_Parametre.transform.localPosition;
        localPosition.y = 0;
        obj_Menu_Parametre.transform.localPosition = localPosition;
    }
    public void Facebook_Partage_Echec()
    {
        obj_Texte_Defilant.SendMessage("New_Text", "Oups! Un problème de connection est survenu.");
        Vector3 localPosition = obj_Menu_Parametre.transform.localPosition;
        localPosition.y = 0;
        obj_Menu_Parametre.transform.localPosition = localPosition;
    }
    public void Quit_Facebook_Depuis_Partage()
    {
        if (Attendre_Avant_Activation)
        {
            Vector3 localPosition = obj_Menu_Parametre.transform.localPosition;
            localPosition.y = -17;
            obj_Menu_Parametre.transform.localPosition = localPosition;
            obj_Texte_Defilant.SendMessage("New_Text", "Veuillez patienter");
        }
    }
    public void Defi_01()
    {
        // Mini_Epreuve_En_Cours cycles through 1 to 10. Example: a missing key becomes 0 and then
        // 1; a stored 10 is reset to 0 and becomes 1; a stored 3 becomes 4.
        if (!PlayerPrefs.HasKey("Mini_Epreuve_En_Cours"))
        {
            PlayerPrefs.SetInt("Mini_Epreuve_En_Cours", 0);
        }
        if (PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") == 10)
        {
            PlayerPrefs.SetInt("Mini_Epreuve_En_Cours", 0);
        }
        // The reset above runs even with the gate closed. The increment and Charger_Defi both need
        // the gate open, so a closed gate leaves the count unchanged apart from that reset.
        if (Attendre_Avant_Activation)
            PlayerPrefs.SetInt("Mini_Epreuve_En_Cours",PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") + 1);
        Charger_Defi(PlayerPrefs.GetInt("Mini_Epreuve_En_Cours"));
    }
    public void Charger_Defi(int numeroDuDefi)
    {
        if (Attendre_Avant_Activation)
        {
            // Both the coach-challenge hub clone and one of the three result panels must be
            // present, because each lookup result is sent Back without a null check. The result
            // panels are tried in the order sprint, swim, jump.
            GameObject instance = GameObject.Find("Hub_Le_Defi_Du_Coach(Clone)");
            instance.SendMessage("Back");
            instance = GameObject.Find("Resultat_Epreuve_Course(Clone)");
            if (instance == null)
            {
                instance = GameObject.Find("Resultat_Epreuve_Natation(Clone)");
            }
            if (instance == null)
            {
                instance = GameObject.Find("Resultat_Epreuve_Saut(Clone)");
            }
            instance.SendMessage("Back");
            // Example: challenge 4 loads Structure_Jeu/Defis/Mini_Game_4. Its copy gets the name
            // Mini_Game_4(Clone), which Hub_FinDuDefi later finds from the same stored number.
            instance = (GameObject) Instantiate(Resources.Load("Structure_Jeu/Defis/Mini_Game_" + numeroDuDefi, typeof(GameObject)));
        }
    }
    public void Hub_FinDuDefi()
    {
        if (Attendre_Avant_Activation)
        {
            GameObject nameTheObj = GameObject.Find("Music_Zen");
            nameTheObj.SendMessage("CheckSiPlusDeMusicQdOnReviensDansSelectionDefis", 0.4f);
            // When the coach guide is open, only the finished-challenge hub and the current
            // mini-game clone are destroyed. Otherwise the scene is handed to ViderLaScene with
            // Choix_Epreuve.
            GameObject instance = GameObject.Find("Guide_Coach_1(Clone)");
            if (instance != null)
            {
                instance = GameObject.Find("Hub_Defi_Termine(Clone)");
                Destroy(instance);
                instance = GameObject.Find("Mini_Game_" + PlayerPrefs.GetInt("Mini_Epreuve_En_Cours") + "(Clone)");
                Destroy(instance);
                Resources.UnloadUnusedAssets();
            }
            else
            {
                instance = GameObject.Find("Gestion_Des_Elements_Dans_La_Scene");
                instance.SendMessage("ViderLaScene", "Choix_Epreuve");
            }
            // The PauseFrise message is sent only when an active object named Regle exists.
            instance = GameObject.Find("Regle");
            if (instance != null)
            {
                instance.SendMessage("PauseFrise");
            }
        }
    }
    public void Lien_Elnerio()
    {
        // Opens a fixed external page in the system browser, only when the input gate is open.
        if (Attendre_Avant_Activation)
        {
            Application.OpenURL("http://www.sports-committee.example");
        }
    }
    public void Lien_BrivaBex()
    {
        if (Attendre_Avant_Activation)
        {
            Application.OpenURL("http://www.game-studio.example");
        }
    }
    public void MiniGame4Chocolat()
    {
        // Checks neither gate and forwards the choice as a string, "Chocolat" here and "Pomme" in
        // the handler below.
        sceneManager.SendMessage("Mini_4_Chocolat_Pomme_Selectionne", "Chocolat");
    }
    public void MiniGame4Pomme()
    {
        sceneManager.SendMessage("Mini_4_Chocolat_Pomme_Selectionne", "Pomme");
    }
}
