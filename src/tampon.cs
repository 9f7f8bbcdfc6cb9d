using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityScript.Lang;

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
        bool flag = true;
        if (renderer.enabled == flag)
        {
            if (this.oneTime)
            {
                audio.Play();
                this.oneTime = false;
            }
        }
    }

    public void Main()
    {
    }
}
