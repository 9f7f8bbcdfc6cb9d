using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class coupe : MonoBehaviour
{
    public string nom;

    public virtual void Start()
    {
        if (!String.IsNullOrEmpty(PlayerPrefs.GetString(RuntimeServices.op_Addition(this.nom, "_Unlock"))) && PlayerPrefs.GetString(RuntimeServices.op_Addition(this.nom, "_Unlock")) != "False")
        {
            renderer.enabled = true;
        }
    }

    public virtual void Update()
    {
    }

    public void Main()
    {
    }
}
