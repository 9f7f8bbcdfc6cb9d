/*
 * Animates a group of items sliding vertically. An instance marked parent starts a cascade that
 * tells Recette_1 to Recette_15 to start moving. Each of those items then slides to posInit at a
 * rising speed, and it can also slide back down to -6.9. InitPos puts all fifteen items back at y
 * 0 and stops them.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Frise_Move_News_MP : MonoBehaviour
{
    public GameObject Item_1;

    public bool Move = true;

    public GameObject Instance;

    public bool parent;

    public float Acc;

    public float posInit;

    public bool b_MoveBack;

    public void Start()
    {
    }

    /// <summary>
    /// The cascade sends the items their message 0.1 seconds apart, so the fifteenth one starts
    /// about 1.4 seconds after the first.
    /// </summary>
    public IEnumerator Offset()
    {
        int i = 1;
        while (i < 16)
        {
            Instance = GameObject.Find("Recette_" + i);
            Instance.SendMessage("Start_Moving");
            yield return new WaitForSeconds(0.1f);
            i++;
        }
    }

    public void Start_Moving()
    {
        Move = true;
    }

    public void MoveBack()
    {
        b_MoveBack = true;
    }

    /// <summary>
    /// Each item is placed at world y 0 and told to reset its own Move and Acc values.
    /// </summary>
    public void InitPos()
    {
        Acc = 0f;
        for (int i = 1; i < 16; i++)
        {
            Instance = GameObject.Find("Recette_" + i);
            Instance.transform.position = new Vector3(Instance.transform.position.x, 0f, Instance.transform.position.z);
            Instance.SendMessage("initAcceleration");
        }
    }

    public void initAcceleration()
    {
        Move = false;
        Acc = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (parent && Move)
        {
            // Move starts out true, so a parent launches the cascade on its first frame. Clearing
            // Move makes the cascade run only once for each Start_Moving call.
            StartCoroutine_Auto(Offset());
            Move = false;
        }
        if (!parent && Move)
        {
          // The speed is 18 + 7 × Acc units per second, and Acc rises by 1.5 every frame. For
          // example, it is 18 on the first frame and 123 once Acc reaches 15.
          float  posYModifie = Mathf.MoveTowards(transform.position.y, posInit, (18 + (7 * Acc)) * Time.deltaTime);
            transform.position = new Vector3(transform.position.x, posYModifie, transform.position.z);
            // The exact comparison works because MoveTowards returns the target value itself once
            // the remaining distance is within one step.
            if (transform.position.y == posInit)
            {
                Move = false;
                Acc = 0;
            }
            Acc += 1.5f;
        }
        if (!parent && b_MoveBack)
        {
          float  posYModifie = Mathf.MoveTowards(transform.position.y, -6.9f, (18 + (7 * Acc)) * Time.deltaTime);
            transform.position = new Vector3(transform.position.x, posYModifie, transform.position.z);
            if (transform.position.y == -6.9f)
            {
                 b_MoveBack = false;
                Acc = 0;
            }
            Acc += 1.5f;
        }
    }
}
