/*
 * Holds inspector-set values for a pie-chart mini-game (two GameObjects, a target, a speed, two
 * percentages and a default of 50) and runs an empty per-frame Update.
 */
using System;
using UnityEngine;

[Serializable]
public class Frise_Jeu_Camembert : MonoBehaviour
{
    public Vector3 delta = Vector3.zero;

    private Vector3 lastPos = Vector3.zero;

    public GameObject F;

    public GameObject H;

    public int target;

    public float speed;

    public float pourcentage_H;

    public float pourcentage_F;

    public float Bonne_Reponse = 50f;

    public void Update()
    {
    }
}
