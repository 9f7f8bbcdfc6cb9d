/*
 * Plays this object's audio source once, on the first frame its renderer is found enabled. Later
 * disabling and re-enabling the renderer does not play it again, because oneTime stays false.
 */
using System;
using UnityEngine;

[Serializable]
public class tampon : MonoBehaviour
{
    public bool oneTime;

    public tampon()
    {
        this.oneTime = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (renderer.enabled)
        {
            if (this.oneTime)
            {
                audio.Play();
                this.oneTime = false;
            }
        }
    }
}
