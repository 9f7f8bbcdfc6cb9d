/*
 * Shows this object's renderer when the saved value for nom + "_Unlock" is neither empty nor
 * "False"; in all other cases the renderer keeps its scene setting.
 */
using System;
using UnityEngine;

[Serializable]
public class coupe : MonoBehaviour
{
    public string nom;

    public virtual void Start()
    {
        if (!String.IsNullOrEmpty(PlayerPrefs.GetString(this.nom + "_Unlock")) && PlayerPrefs.GetString(this.nom + "_Unlock") != "False")
        {
            renderer.enabled = true;
        }
    }

    public virtual void Update()
    {
    }
}
