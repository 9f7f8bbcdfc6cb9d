/*
 * Moves this object's local y (when Y is true) or x toward temp_posInit with acceleration: speed +
 * Acc per second, with Acc growing by 2.5 on each moving frame. Start_Moving targets posInit after
 * a delay, and Back targets backPosition; each can play a whoosh. With loading set, arriving
 * through Start_Moving arms a 3 s timer that then sends the object back silently. On frames where
 * it moves and its y equals posInit, it asks GestionnaireQuiz for the next question.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class move_Barre_des_MenuY : MonoBehaviour
{
    public bool Move;

    public bool parent;

    public float Acc;

    public float posInit;

    public int speed;

    public float WiatBeforeMoving;

    public float offset;

    public float backPosition;

    public float temp_posInit;

    public GameObject GestionnaireQuiz;

    public AudioClip a_Whoosh;

    public bool StartSound;

    public bool BackSound;

    public bool Y;

    public float timer;

    public bool b_Timer_Loading;

    public bool loading;

    public move_Barre_des_MenuY()
    {
        this.Move = true;
        this.speed = 35;
        this.WiatBeforeMoving = 0.05f;
        this.StartSound = true;
        this.BackSound = true;
        this.Y = true;
    }

    public virtual void Start()
    {
        this.temp_posInit = this.posInit;
    }

    public virtual IEnumerator Start_Moving()
    {
        // Waits WiatBeforeMoving + offset seconds; Acc is left as it is, so the move may start
        // faster than the base speed.
        yield return new WaitForSeconds(this.WiatBeforeMoving + this.offset);
        this.temp_posInit = this.posInit;
        this.Move = true;
        if (this.a_Whoosh && this.StartSound)
        {
            audio.PlayOneShot(this.a_Whoosh);
        }
        // The loading timer begins counting when the delay ends, not when the object arrives.
        if (this.loading)
        {
            this.b_Timer_Loading = true;
        }
    }

    public virtual void Back()
    {
        this.Acc = 0f;
        this.temp_posInit = this.backPosition;
        this.Move = true;
        if (this.a_Whoosh && this.BackSound)
        {
            audio.PlayOneShot(this.a_Whoosh);
        }
    }

    public virtual void InitPos()
    {
        this.Acc = 0f;
    }

    public virtual void Init_Exit_Quiz()
    {
        this.Move = false;
        this.Acc = 0f;
        // Places the object directly at this fixed local y and stops any motion, with no
        // animation.
        float exitY = -7.795666f;
        Vector3 localPosition = base.transform.localPosition;
        localPosition.y = exitY;
        this.transform.localPosition = localPosition;
    }

    public virtual void initAcceleration()
    {
        this.Move = false;
        this.Acc = 0f;
    }

    public virtual void Update()
    {
        if (this.b_Timer_Loading)
        {
            // After more than 3 s this turns BackSound off for good, so later Back calls stay
            // silent as well.
            this.timer += Time.deltaTime;
            if (this.timer > 3f)
            {
                this.b_Timer_Loading = false;
                this.timer = 0f;
                this.BackSound = false;
                this.Back();
            }
        }
        // A parented bar cancels any pending move and returns before moving, so it never reaches
        // the question check.
        if (this.parent && this.Move)
        {
            this.Move = false;
        }
        if (this.parent)
        {
            return;
        }
        if (!this.Move)
        {
            return;
        }
        if (this.Y)
        {
            // MoveTowards stops exactly on the target, which lets the equality test detect
            // arrival.
            float newY = Mathf.MoveTowards(base.transform.localPosition.y, this.temp_posInit, (this.speed + this.Acc) * Time.deltaTime);
            Vector3 localPosition = base.transform.localPosition;
            localPosition.y = newY;
            base.transform.localPosition = localPosition;
            if (base.transform.localPosition.y == this.temp_posInit)
            {
                this.Move = false;
                this.Acc = 0f;
            }
        }
        else
        {
            float newX = Mathf.MoveTowards(base.transform.localPosition.x, this.temp_posInit, (this.speed + this.Acc) * Time.deltaTime);
            Vector3 localPosition = base.transform.localPosition;
            localPosition.x = newX;
            base.transform.localPosition = localPosition;
            if (base.transform.localPosition.x == this.temp_posInit)
            {
                this.Move = false;
                this.Acc = 0f;
            }
        }
        // This compares y with posInit even in x mode. In y mode it is true on the arrival frame
        // of a move toward posInit, and QuestionSuivante is sent on each moving frame for which it
        // holds.
        if (base.transform.localPosition.y == this.posInit)
        {
            if (this.GestionnaireQuiz != null)
            {
                this.GestionnaireQuiz.SendMessage("QuestionSuivante");
            }
        }
        // Acc is raised only on frames that got past the early returns, and also after an arrival
        // reset, so Acc is 2.5 once a move ends.
        this.Acc += 2.5f;
    }
}
