/*
 * Slides this object's local position toward a target with acceleration. The speed is speed + Acc
 * per second, and Acc grows by 2.5 each moving frame. b_Move_Verticale true moves along x, false
 * along y. Move starts true, so the object travels to posInit as soon as the scene runs.
 * Start_Moving re-targets posInit after a delay and Back targets backPosition; initAcceleration
 * stops motion and InitPos only resets Acc. While parent is set, Move is forced off and nothing
 * moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class move_Barre_des_MenuX : MonoBehaviour
{
    public bool Move;

    public GameObject Instance;

    public bool parent;

    public float Acc;

    public float posInit;

    public int speed;

    public float WiatBeforeMoving;

    public float offset;

    public float backPosition;

    public float temp_posInit;

    public bool b_Move_Verticale;

    public move_Barre_des_MenuX()
    {
        this.Move = true;
        this.speed = 35;
        this.WiatBeforeMoving = 0.05f;
        this.b_Move_Verticale = true;
    }

    public virtual void Start()
    {
        this.temp_posInit = this.posInit;
    }

    public virtual IEnumerator Start_Moving()
    {
        // The delay is WiatBeforeMoving plus offset; with the default 0.05 and offset 0.3, motion
        // resumes after 0.35 s. Acc is not reset here.
        yield return new WaitForSeconds(this.WiatBeforeMoving + this.offset);
        this.temp_posInit = this.posInit;
        this.Move = true;
    }

    public virtual void Back()
    {
        this.Acc = 0f;
        // Back resets Acc so the return trip starts at the base speed of 35.
        this.temp_posInit = this.backPosition;
        this.Move = true;
    }

    public virtual void InitPos()
    {
        this.Acc = 0f;
    }

    public virtual void initAcceleration()
    {
        this.Move = false;
        this.Acc = 0f;
    }

    public virtual void Update()
    {
        if (this.parent && this.Move)
        {
            this.Move = false;
        }
        if (!this.parent)
        {
            if (this.Move && this.b_Move_Verticale)
            {
                // MoveTowards never overshoots, so the exact equality test below is reached on
                // arrival. Example: after 10 moving frames Acc is 25, giving 60 units per second.
                float newX = Mathf.MoveTowards(base.transform.localPosition.x, this.temp_posInit, (this.speed + this.Acc) * Time.deltaTime);
                Vector3 localPosition = base.transform.localPosition;
                localPosition.x = newX;
                base.transform.localPosition = localPosition;
                if (base.transform.localPosition.x == this.temp_posInit)
                {
                    this.Move = false;
                    this.Acc = 0f;
                }
                // This runs after the arrival reset too, so Acc is 2.5 when a move ends.
                this.Acc += 2.5f;
            }
            if (this.Move && !this.b_Move_Verticale)
            {
                float newY = Mathf.MoveTowards(base.transform.localPosition.y, this.temp_posInit, (this.speed + this.Acc) * Time.deltaTime);
                Vector3 localPosition = base.transform.localPosition;
                localPosition.y = newY;
                base.transform.localPosition = localPosition;
                if (base.transform.localPosition.y == this.temp_posInit)
                {
                    this.Move = false;
                    this.Acc = 0f;
                }
                this.Acc += 2.5f;
            }
        }
    }
}
