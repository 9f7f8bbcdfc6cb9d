/*
 * Plays one of two assigned clips when PitchUp or PitchDown is called, through the component's
 * audio shortcut to its AudioSource.
 */
using UnityEngine;

[System.Serializable]
public class Frise_pitchAudio : MonoBehaviour
{
	public AudioClip audio_01; //Pitch Up
	public AudioClip audio_02; //Pitch down
	
	public virtual void Start ()
	{
	
	}
	
	public virtual void PitchUp ()
	{
		// PlayOneShot lets the two clips overlap instead of replacing each other.
		audio.PlayOneShot(audio_01);
	}
	
	public virtual void PitchDown ()
	{
		audio.PlayOneShot(audio_02);
	}

}
