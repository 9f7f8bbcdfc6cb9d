using UnityEngine;

// Script en charge de faire deplacer l’adversaire de la course de Kilometres

public class Mini_3_Adversaire : MonoBehaviour
{
    // AUTRE
    public float    Degre; 		
    public float 	rotation_Actuelle;		
    public float    speed=0.2f; 	
    public float    valeur_translation=3.4f;   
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
    public int valeur_02 = 190;
    public int valeur_03 = 290;
    public int valeur_04 = 355;
    
    
    
    public bool mini_Game_6;
    public GameObject robinet; 
    
    
    public bool mini_Game_3; 
    
	
	
	public void Start ()
	{   
		// Stop sets speed to 0 and Deplacement restores initSpeed, so the speed set before Start
		// is the one every tap resumes with.
		initSpeed = speed;  
		
		
	}    
   
   
    public void debut() 
    {
        
    }
    
    
    public void Fin () // FIN DE LA COURSE
    {
        // robinet must be assigned whenever mini_Game_6 is set, here and in Deplacement and Stop.
        if (mini_Game_6) robinet.renderer.enabled = false;
        b_Start = false;
        // Once this is true, Update, Deplacement and Stop do nothing, and nothing shown sets it
        // back.
        Fin_Game = true;
        // Fin is not guarded by Fin_Game, so a second call sends the result again. The result is 1
        // once x has reached -3.4, else 0; MoveTowards lands exactly on its target, so one tap
        // from 0 (Degre -3.4) scores 1.
        speed = 0;
        // on envoie le nombre de point 
        if 	(transform.localPosition.x > -3.4f) 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 0);		 
	   	else 	scenar_miniGames.SendMessage ("Fin_Course_Mini_Game_2", 1);		 
		
    }
    
    public void  Deplacement () 
    {
        if (!Fin_Game)
        {   
            if (mini_Game_3) audio.Play();
            b_Start = true;
            
            if (mini_Game_6) Degre =Degre + 0.2f;
            else 
            { 
                // Degre falls and Degre_Km rises by the same step: from 0 and 274, one tap gives
                // -3.4 and 277.4.
                Degre =Degre - valeur_translation; // on avance
                
                Degre_Km =Degre_Km + valeur_translation; // on avance le chiffre en Km du perso
            }
            
            speed = initSpeed;  
            if (mini_Game_6) robinet.renderer.enabled = true;
        }
        
        
    }
    
    public void Stop ()
    { 
        // si on est en fin de game on ne met jamais le perso à l'arret
        if (!Fin_Game)
        {
             speed = 0;  
            if (mini_Game_6) robinet.renderer.enabled = false;
        }
       
		
    }
    
    public void Update ()
    {
        if (!Fin_Game)
        {   
          // An x of exactly -3.4 still moves, so the opponent can pass -3.4 by at most one frame's
          // step (speed * deltaTime) before it freezes there.
          if (!(transform.localPosition.x <-3.4f)) // on check si x >= à -3.4 pour ne pas faire bouger le perso en dehors du terain (petit test sur la fin)
            {  
                 // ROTATION PERSO
                rotation_Actuelle = Mathf.MoveTowards(rotation_Actuelle , Degre , speed * Time.deltaTime); 
                float  Degre_01 = rotation_Actuelle; 
                Vector3 rotation = transform.localPosition;
                rotation.x = Degre_01;
                transform.localPosition = rotation; 
                
                // ROTATION PLOT
                if (robinet)
                {   rotation_Actuelle_Plot = Mathf.MoveTowards(robinet.transform.localPosition.x, Degre_Km , speed * Time.deltaTime); 
                    float  Degre_02 = rotation_Actuelle_Plot; 
                    
                    Vector3 rotation2 = robinet.transform.localPosition;
                    rotation2.x = Degre_02;
                	robinet.transform.localPosition = rotation2; 
                }            
            }  
            
            
            
            
            // ON COUPE LE ROBINET QD ON EST ARRIVE
            if (mini_Game_6)
            {
                // Exact equality holds because MoveTowards returns the target itself once it is
                // within one step.
                if (rotation_Actuelle == Degre)   robinet.renderer.enabled = false;
            }
            
        
        }   
		
    }
}
