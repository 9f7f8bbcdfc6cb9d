/*
 * Moves this object along local y by easing rotation_Actuelle toward Degre at speed in Update.
 * Each Deplacement shifts Degre by valeur_Deplacement, up when mini_Game_6 is set and otherwise
 * down, and restores speed. Stop sets speed to 0, so motion happens only between Deplacement and
 * Stop. The flags mini_Game_6, mini_Game_6b and mini_Game_9 add extras: robinet visibility, the
 * a_vider_bocal sound, and a_Coin_Coin at depth steps. Fin freezes the object and sends
 * scenar_miniGames a score read from rotation_Actuelle.
 */
using UnityEngine;

// Script en charge de faire deplacer le bocal

public class Mini_6_Deplacement_Bocal : MonoBehaviour
{   
    
    // AUTRE
    public float    Degre; 		
    /// <summary>
    /// Current y position; trails Degre and is what Fin scores.
    /// </summary>
    public float 	rotation_Actuelle;		
    public float    speed=0.2f; 	
    /// <summary>
    /// Holds the Inspector speed captured in Start, so Deplacement can restore it after Stop zeroes
    /// speed.
    /// </summary>
    public float    initSpeed;		
    public bool     b_Start;  
    
    // PLOT KM
    public GameObject plot_Km; 
    public float     Degre_Km=274; 		
    public float 	rotation_Actuelle_Plot=274; 	
    
    public bool Fin_Game;
    
    // BORNE DE COMFIRMATION
    public GameObject 	Borne_01;
    public bool         b_Borne_01;
    public GameObject 	Borne_02;
    public bool         b_Borne_02;
    public GameObject 	Borne_03;
    public bool         b_Borne_03;
     
    
    
    // ENVOIE DU SCENAR STATES
    public GameObject scenar_miniGames; 
    public bool miniGame2 = true;
    
    // GESTION DES PLOTS MARQUEURS
    public GameObject perso_01;
    public GameObject perso_02;
    public GameObject perso_03;
    public GameObject perso_04;
    

    // BORNE DE COMFIRMATION
    public bool         b_Borne_04;
    public bool         b_Borne_05;
    
    // VALEUR  MARQUEURS
    public int valeur_01 = 90;
    public int valeur_02 = 180;
    public int valeur_03 = 270;
    public int valeur_04 = 355;
    
    
    
    /// <summary>
    /// Selects upward movement, robinet display and the two-level score in Fin.
    /// </summary>
    public bool mini_Game_6;
    public GameObject robinet; 
    
    
    
    /// <summary>
    /// Enables the a_vider_bocal sound during movement and the a_Coin_Coin step sounds.
    /// </summary>
    public bool mini_Game_6b;
    
    public GameObject a_Coin_Coin;
    public GameObject a_vider_bocal;
    
    public bool mini_Game_9;
    
    /// <summary>
    /// Step size per Deplacement; at 0.2, reaching -4.3 takes 22 calls, since 21 calls give only
    /// -4.2.
    /// </summary>
    public float valeur_Deplacement=0.2f;
    
     
    
	
	
	public void Start ()
	{   
		initSpeed = speed; 
		
		
	}    
   
   
    public void debut() 
    {
        
    }
    
    
    public void Fin () // FIN DE LA COURSE
    {
        // Each flag is checked alone, so several can be set at once.
        if (mini_Game_6) robinet.renderer.enabled = false;
        
        if (mini_Game_6b) a_vider_bocal.audio.Stop();
        
        if (mini_Game_9) a_vider_bocal.audio.Stop();
        
        
        
        b_Start = false;
        Fin_Game = true;
        speed = 0;
        
        
        // SPECIAL MINI GAME 6
        if (mini_Game_6)
        {
            // At 3.6 or above the score is 1, otherwise 0.
            if 	(!(rotation_Actuelle  < 3.6f)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 1);		 
            else 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 0);		 
            
        }
        
        else // jeu bouchon
        {  
             
             // Checked from deepest up; e.g. -2.5 misses -4.3 and -3.3 but is at or below -2.3,
             // giving 2. Because rotation_Actuelle lags Degre, easing still under way at Fin
             // lowers the score.
             if 	(!(rotation_Actuelle  > -4.3f)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 4);		
             
             else if 	(!(rotation_Actuelle  > -3.3f)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 3);
             
             else if 	(!(rotation_Actuelle  > -2.3f)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 2);	
             
             else if 	(!(rotation_Actuelle  > -1.3f)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 1);	
             
             	   	else 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 0);		 
		    
        }
        
    }
    
    public void  Deplacement () 
    {
        
        if (!Fin_Game)
        {  
            
            if (mini_Game_6b) a_vider_bocal.audio.Play();
            
            if (mini_Game_9) a_vider_bocal.audio.Play();
            
            b_Start = true;
            
            if (mini_Game_6) Degre =Degre + valeur_Deplacement;
            else 
            { 
                Degre =Degre - valeur_Deplacement; // on avance
                
                // Subtracting the negative adds valeur_Deplacement, so Degre_Km rises while Degre
                // falls.
                Degre_Km =Degre_Km - -valeur_Deplacement; // on avance le chiffre en Km du perso
            }
            
            // Undoes the zero set by Stop.
            speed = initSpeed;  
            if (mini_Game_6) robinet.renderer.enabled = true;
        }
        
        
    }
    
    public void Stop ()
    { 
        // si on est en fin de game on ne met jamais le perso à l'arret
        if (!Fin_Game)
        {   
             if (mini_Game_6b) a_vider_bocal.audio.Stop();
                
            if (mini_Game_9) a_vider_bocal.audio.Stop();
            
            // Speed 0 freezes MoveTowards, leaving Degre as a pending target for the next
            // Deplacement.
            speed = 0;  
            if (mini_Game_6) robinet.renderer.enabled = false;
        }
       
		
    }
    
    public void Update ()
    {
        if (!Fin_Game)
        {    
                 // ROTATION PERSO
                rotation_Actuelle = Mathf.MoveTowards(rotation_Actuelle , Degre , speed * Time.deltaTime); 
                float  Degre_01 = rotation_Actuelle; 
                Vector3 rotation = transform.localPosition;
                // Only y changes; x and z are kept.
                rotation.y = Degre_01;
                transform.localPosition = rotation;  
            
            // ON COUPE LE ROBINET QD ON EST ARRIVE
            if (mini_Game_6)
            {
                // Hides robinet once the position has caught up with the target.
                if (rotation_Actuelle == Degre)   robinet.renderer.enabled = false;
            }
            
            // on joue le son les bons moments pour le mini_Game_6
            
            if (mini_Game_6b)
            { 
                // Each step sets its flag first, so its sound plays once per game.
                if 	(!(rotation_Actuelle  > -1.2f) && !b_Borne_01) 	
                {
                    b_Borne_01 = true; 
                    a_Coin_Coin.audio.Play(); 
                }
                if 	(!(rotation_Actuelle  > -2.2f) && !b_Borne_02) 	
                {
                    b_Borne_02 = true; 
                    a_Coin_Coin.audio.Play(); 
                    
                }
                // Needs b_Borne_02, and the next step needs b_Borne_03, so the deeper sounds come
                // in order.
                if 	(!(rotation_Actuelle  > -3.2f) && b_Borne_02 && !b_Borne_03) 	
                {
                    b_Borne_03 = true; 
                    a_Coin_Coin.audio.Play();
                    
                }
                if 	(!(rotation_Actuelle  > -4.2f) && b_Borne_03 && !b_Borne_04) 	
                {
                    b_Borne_04 = true; 
                    a_Coin_Coin.audio.Play();
                    
                }
            }
            
        
        }   
		
    }
}
