/*
 * Drives this object's AudioSource: fades volume, switches music clips and plays footsteps.
 * FadeIn, FadeOut and FadeOut2 set Fade, target and b_Fade. Update then moves Fade toward target
 * by speed per second, writes it to the volume, and stops playback when a fade reaches 0. The
 * clip-switching methods set the clip and volume directly without clearing b_Fade, so a fade still
 * in progress keeps overwriting the volume they set.
 */
using UnityEngine;

public class Manager_Audio : MonoBehaviour
{   
    // GESTION DES SONS
    public AudioClip a_footspet_01;
    public AudioClip a_footspet_02;
    public AudioClip a_footspet_03;
	public AudioClip audio_One_Shot;
    
    /// <summary>
    /// 0 picks the first footstep and 1 the second; any other value plays nothing.
    /// </summary>
    public int 		next;  
    public float    Fade;
	public bool     b_Fade;		
    /// <summary>
    /// Volume units per second; at 1, fading from 0 to 0.6 takes 0.6 s.
    /// </summary>
    public float    	speed=1;   
    public float    target;      
	public float 	TargetStart = 0.6f;     
	
	public bool 	FadeInStart;
    public AudioClip a_Music_Zen; 
    public AudioClip a_music_Defi; 
    
   
	
	// POUR DEMARER LE FADE EN PLAY MODE
    public void Start ()
	{   
        if (FadeInStart)  
        {
            // FadeIn already zeroes Fade, so the next line repeats that.
            FadeIn(TargetStart);
            Fade = 0;
        }
	    
		
	}

    
    
    
    // POUR FADE OUT
    public void FadeOut(float fade)
    {
        // The fade restarts from the given value, not from the current volume.
        Fade = fade;
        target = 0;
        b_Fade = true; 
    }
    
    
    /// <summary>
    /// Keeps the current Fade and heads to the given level; a level of 0 still stops playback.
    /// </summary>
    public void FadeOut2(float fade)
    {
        target = fade;
        b_Fade = true; 
    }
    
    
    
    
    // POUR FADE IN
    public void FadeIn(float fade)
    {
        // Playback starts at the old volume until the next Update writes Fade.
        audio.Play();
        Fade = 0;
        target = fade;
        b_Fade = true; 
    }
    
    
    
    public void FadeIn_Musc_Defi(float fade)
    {
       audio.clip = a_music_Defi;
	  audio.Play();
        Fade = 0;
        target = fade;
        b_Fade = true; 
    }
    
    
    
    
    public void Restart_Audio(float vol)
    {
        audio.volume = vol;
        
        audio.Play();
    }
    
    
    
    
    public void CheckSiPlusDeMusicQdOnReviensDansSelectionDefis (float vol)
    {
        audio.Stop();
        audio.clip = a_Music_Zen;
        audio.volume = vol;
        audio.Play();
        
    }
    public void Happy()
    {
        audio.clip =  a_footspet_01;
        audio.Play();        
    }
    
    
    
    public void Sad()
    {
        audio.clip =  a_footspet_02;
        audio.Play();        
    }
    
    
    
	public void PlayASound()
	{   
        audio.clip =  a_footspet_01;
		audio.Play();		
	}	
    
    
    
    
    public void CheckMenuMusic()
    {
        // Only switches when the defi track is the current clip.
        if (audio.clip == a_music_Defi) 
        {
            audio.Stop();
            audio.clip = a_Music_Zen;
            audio.volume = 0.4f;
            audio.Play();
        } 
            
        
    }
    
    public void new_music_Defi()
    {
            // Sets the clip without playing it; a later Play uses it.
            audio.clip = a_music_Defi; 
    }
    
    
    public void Music_Defi()
    {
        audio.clip = a_music_Defi;
        audio.volume = 0.4f;
        audio.Play();        
    }
    
    public void Transition_Zen_Def()
    {
        if (audio.clip == a_Music_Zen)
        {
            audio.Stop();
            audio.clip = a_music_Defi;
            audio.Play();   
        }             
    }
    
    
    // ACTU UNE SEULE FOIS PAR FRAME
	public void Update()
	{   
		if (b_Fade) // TRANSITION VALIDE
		{
			Fade = Mathf.MoveTowards(Fade , target , speed * Time.deltaTime); 
			
			audio.volume = Fade;
			// MoveTowards lands exactly on target, so this equality is reached.
			if (Fade == target)	
			{
				b_Fade = false;
				if (target == 0) audio.Stop();
			}			 
		}
	}
		
	
	
	
    public void Random_Foostep()
	{
		// Skips the footstep while anything is playing, so steps never overlap the source.
		if (!audio.isPlaying)
		{   
			if (next == 0)audio.PlayOneShot(a_footspet_01);
			if (next == 1)audio.PlayOneShot(a_footspet_02);
		}
	}
	
	
	public void PlayAudioOneShot()
	{
		audio.PlayOneShot(audio_One_Shot);
	}
	
	 
	
	
}
