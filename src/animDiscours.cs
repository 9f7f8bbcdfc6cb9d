/*
 * When b_Timer is on, counts elapsed time. Once WaitBefoStart is reached it plays a whoosh, starts
 * the "Perso_01_Arrivee_Bis" animation on anim_Perso_01, and asks an object named "Music_Zen", if
 * present, to fade in with argument 0.4.
 */
using System;
using UnityEngine;

[Serializable]
public class animDiscours : MonoBehaviour
{
    public GameObject anim_Perso_01;

    public GameObject anim_Perso_02;

    public int anim_EnCours;

    public AudioClip a_Whoosh;

    public float Timer;

    public float WaitBefoStart;

    public bool b_Timer;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (this.b_Timer)
        {
            this.Timer += Time.deltaTime;
            if (this.Timer >= this.WaitBefoStart)
            {
                // Turning the flag off first makes the sequence run once per time b_Timer is set.
                this.b_Timer = false;
                audio.PlayOneShot(this.a_Whoosh);
                this.anim_Perso_01.animation.Play("Perso_01_Arrivee_Bis");
                GameObject gameObject = GameObject.Find("Music_Zen");
                if (gameObject != null)
                {
                    gameObject.SendMessage("FadeIn", 0.4f);
                }
            }
        }
    }
}
