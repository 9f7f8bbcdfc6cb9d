/*
 * Rotates this object about z by easing rotation_Actuelle toward a target angle Degre. Degre
 * drifts up by 10 per second and jumps by valeur_rotation on each Deplacement call. Once
 * Deplacement has set b_Start, plot_Km is turned the same way toward Degre_Km. As
 * rotation_Actuelle_Plot passes the valeur_ thresholds, markers are switched on once each and a
 * sound plays. Fin freezes everything and sends scenar_miniGames a score from 0 to 5 read from
 * rotation_Actuelle_Plot.
 */
using UnityEngine;

// Script en charge de faire tourner la terre des that 0%

public class rotation_Terre : MonoBehaviour
{   
    
    // AUTRE
    public float    Degre; 		
    /// <summary>
    /// Angle actually written to the transform; it trails Degre by at most speed degrees per
    /// second.
    /// </summary>
    public float 	rotation_Actuelle;	
    /// <summary>
    /// Start overwrites this with valeur_Speed, so the 5 holds only until Start runs.
    /// </summary>
    public int 		speed=5; 	
    public bool     b_Start;
    
    // PLOT KM
    public GameObject plot_Km; 
    /// <summary>
    /// Degre_Km and rotation_Actuelle_Plot start equal, so plot_Km stays put until Degre_Km is
    /// raised.
    /// </summary>
    public float     Degre_Km=274; 		
    public float 	rotation_Actuelle_Plot=274; 	
    
    /// <summary>
    /// Once Fin sets this, nothing here clears it, and Deplacement, Stop and Update all become
    /// no-ops.
    /// </summary>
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
    /// <summary>
    /// True sends NewSprite to the borne objects; false enables the perso renderers instead.
    /// </summary>
    public bool miniGame2 = true;
    
    // GESTION DES PLOTS MARQUEURS
    public GameObject perso_01, perso_02, perso_03, perso_04;

    // BORNE DE COMFIRMATION
    public bool         b_Borne_04, b_Borne_05;
    
    // VALEUR  MARQUEURS
    public int valeur_01 = 90;
    /// <summary>
    /// A threshold counts as passed only when rotation_Actuelle_Plot is strictly above it; with the
    /// defaults, the 274 start is already past valeur_01 and valeur_02 on the first Update.
    /// </summary>
    public int valeur_02 = 190;
    public int valeur_03 = 290;
    public int valeur_04 = 355;
    
    
    // VALEUR  MARQUEURS
    public int valeur_05 = 450;
    /// <summary>
    /// valeur_05 and valeur_06 are checked only after the earlier marker flags, so these markers
    /// fire in order.
    /// </summary>
    public int valeur_06 = 530;
    
    public bool     b_Borne_06, b_Borne_07; 
    
    
    
    public GameObject a_Wouhou;
    
    /// <summary>
    /// Each Deplacement adds this to both targets; with speed 42, one 22.5 step takes about 0.54 s
    /// to catch up.
    /// </summary>
    public float valeur_rotation = 22.5f;
    public float valeur_Speed = 42;
   
	
    // VARIABLE PERSO 
    public void Start ()
	{   
		// The cast truncates, e.g. 42.9 becomes 42.
		speed = (int) valeur_Speed;  
		
		
	}
    
   
   
    public void debut() 
    {
        
    }
    
    
    public void Fin () // FIN DE LA COURSE GREEN LIGHT
    {
        b_Start = false;
        Fin_Game = true;
        speed = 0;
        Degre = transform.eulerAngles.z;
        Degre_Km = plot_Km.transform.eulerAngles.z;
        
        
        
        
        // These literal cut-offs do not use the valeur_ fields; e.g. 400 fails 530 and 450 but
        // reaches 360, so the score is 3.
        if 	(!(rotation_Actuelle_Plot  < 530)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 5);	
        
        else if 	(!(rotation_Actuelle_Plot  < 450)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 4);	 
        
        else if 	(!(rotation_Actuelle_Plot  < 360)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 3);
        
        else if 	(!(rotation_Actuelle_Plot  < 270)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 2);	
        
        else if 	(!(rotation_Actuelle_Plot  < 180)) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 1);	
        
	   	else 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 0);		 
		
    }
    
    public void  Deplacement () 
    { 
        if (!Fin_Game)
        {    b_Start = true;

            Degre =Degre + valeur_rotation; // on avance

            Degre_Km =Degre_Km + valeur_rotation; // on avance le chiffre en Km du perso

            // Restores full easing speed after Stop has lowered it.
            speed = (int)valeur_Speed;  
        }
        
        
    }
    
    public void Stop ()
    {   
        if (!Fin_Game)// si on est en fin de game on ne met jamais le perso à l'arret
        {
            // Speed 10 matches the idle drift of Degre (10 per second), so the gap stops shrinking
            // but does not grow.
            speed = 10;
        }
       
        
		
    }
    
    public void Update ()
    {
        if (!Fin_Game)
        {  
           // Degre keeps rising even with no input, so the rotation never fully settles.
           Degre = Degre + 10 * Time.deltaTime; // TERRE CONTINUE DE TOURNER EN ATTENDANT
            
            // ROTATION DE LA TERRE 
            rotation_Actuelle = Mathf.MoveTowards(rotation_Actuelle , Degre , speed * Time.deltaTime); 
            float  Degre_01 = rotation_Actuelle; 
            Vector3 rotation = transform.eulerAngles;
            // Only z is replaced; x and y keep their current Euler values.
            rotation.z = Degre_01;
            transform.eulerAngles = rotation; 
            
            // ACTUALISATION DU PLOT KM QD ON BOUGE
            
            if (b_Start)
            {
                // on fait avancer le degre
                Degre_Km = Degre_Km + 10 * Time.deltaTime;
             
                // ROTATION PLOT
                rotation_Actuelle_Plot = Mathf.MoveTowards(rotation_Actuelle_Plot, Degre_Km , speed * Time.deltaTime); 
                // plot_Km eases at the same speed as this object.
                float  Degre_Plot = rotation_Actuelle_Plot; 
                
                Vector3 rotation2 = plot_Km.transform.eulerAngles;
                rotation2.z = Degre_Plot;
                plot_Km.transform.eulerAngles = rotation2; 
            }
            
              // ACTIVATION DES MARQUEURS
            if (!(rotation_Actuelle_Plot <= valeur_01) && !b_Borne_05) // partie petit enfant
            {   b_Borne_05 = true; 
                
                // Each marker block sets its flag first, so it runs once per game.
                if (!miniGame2) perso_01.renderer.enabled =  true; 
                
                // a_Wouhou is optional; when it is unset, no sound plays.
                if (a_Wouhou) a_Wouhou.audio.Play();   
            }
            
            if (!(rotation_Actuelle_Plot <= valeur_02) && !b_Borne_01) // partie petit enfant
            {   b_Borne_01 = true; 
                
            if(miniGame2)  Borne_01.SendMessage ("NewSprite","Borne_04");
            
            if (!miniGame2)  perso_02.renderer.enabled =  true; 
                
                if (a_Wouhou) a_Wouhou.audio.Play();
            }
            
            
            if (!(rotation_Actuelle_Plot <= valeur_03) && !b_Borne_02) // partie petit enfant
            {   b_Borne_02 = true; 
            
            if(miniGame2)  Borne_02.SendMessage ("NewSprite","Borne_05");
             
             if (!miniGame2)  perso_03.renderer.enabled =  true;     
             
             if (a_Wouhou) a_Wouhou.audio.Play();
            }
             
            // ON GERE L AFFICHAGE DEUX BORNE SUPPLEMENTAIRES
            
            
             if (!(rotation_Actuelle_Plot <= valeur_05) && b_Borne_02 && !b_Borne_06) 
            {   
                // Requires b_Borne_02, so this marker cannot fire before the valeur_03 one.
                b_Borne_06 = true;
                
            
            if (!miniGame2)  perso_04.renderer.enabled =  true; 
            
            if (a_Wouhou) a_Wouhou.audio.Play();    

              
            }
            
            if (!(rotation_Actuelle_Plot <= valeur_06) && b_Borne_06 && !b_Borne_07) 
            {   
                // Chained on b_Borne_06; this last step only plays the sound.
                b_Borne_07 = true;
             
             if (a_Wouhou) a_Wouhou.audio.Play();         
            }
            
        
        }   
		
    }
}
