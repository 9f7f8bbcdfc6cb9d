/*
 * Runs one swimming race: after a starting shot it moves the player along x, and moves two
 * optional rivals too, triggering one turn animation per swimmer. It also slides three ring
 * objects toward negative x and checks taps against the ring nearest this object. Start runs the
 * launch and then sets Move, which lets Update advance the swimmers. Each frame, FindClosestEnemy
 * picks the current ring into Cercle_En_Cours and its own position into position, and Update reads
 * both to judge a tap. A hit raises ring speed and slows the rivals, and a miss raises both;
 * reaching the object named "Fin_De_Course" ends the race.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Scenar_Natation_old : MonoBehaviour
{
    public GameObject Coureur;

    public AudioClip a_Pistolet;

    public bool Move;

    public bool Debut_Epreuve;

    public bool Fin_Epreuve;

    public bool Fin_Epreuve_One;

    public float Move_Speed;

    public GameObject Cercle_01;

    public GameObject Cercle_02;

    public GameObject Cercle_03;

    public float Cercle_Speed;

    public GameObject Cercle_En_Cours;

    /// <summary>
    /// Set by FindClosestEnemy to this object's world position each time it finds a tagged ring,
    /// and used by Update as the reference point for the tap tolerance.
    /// </summary>
    public Vector3 position;

    /// <summary>
    /// Compared with the squared distance, so a value of 1 selects rings closer than 1 unit.
    /// </summary>
    public int distance;

    public AudioClip a_Ok;

    public AudioClip a_Wrong;

    public GameObject Runner_Concurrent_01;

    public GameObject Runner_Concurrent_02;

    public float Move_Speed_Concurrent;

    public string animGo;

    public string Anim_Run;

    public float Wait;

    public float Distance_Parcouru_Coureur;

    public bool Premier_Virage;

    public float Distance_Parcouru_C1;

    public float Distance_Parcouru_C2;

    public bool Premier_Virage_C1;

    public bool Premier_Virage_C2;

    public Scenar_Natation_old()
    {
        // Fin_Epreuve_One starts true so the finish message can be sent exactly once; each
        // Premier_Virage flag starts true so each swimmer's turn coroutine fires only once.
        this.Fin_Epreuve_One = true;
        this.Move_Speed = 0.1f;
        this.Cercle_Speed = 5f;
        this.distance = 1;
        this.Move_Speed_Concurrent = 0.1f;
        this.animGo = "Anim_Go";
        this.Anim_Run = "Anim_Run";
        this.Wait = 0.2f;
        this.Premier_Virage = true;
        this.Premier_Virage_C1 = true;
        this.Premier_Virage_C2 = true;
    }

    /// <summary>
    /// Launch order: wait 1 s, play the shot, send animGo and push each swimmer 0.5 on x, wait Wait
    /// seconds (0.2 by default), push another 0.5, send Anim_Run, then set Move. Until Move is set,
    /// Update does not advance any swimmer.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(a_Pistolet);
        Coureur.SendMessage(animGo);
        Vector3 position = Coureur.transform.position;
        position.x = position.x + 0.5f;
        Coureur.transform.position = position;
        // The rivals are handled only when both references are set; if either is missing, neither
        // rival is animated or moved.
        if (this.Runner_Concurrent_01 && this.Runner_Concurrent_02)
        {
            this.Runner_Concurrent_01.SendMessage(this.animGo);
            position = this.Runner_Concurrent_01.transform.position;
            position.x = position.x + 0.5f;
            this.Runner_Concurrent_01.transform.position = position;
            this.Runner_Concurrent_02.SendMessage(this.animGo);
            position = this.Runner_Concurrent_02.transform.position;
            position.x = position.x + 0.5f;
            this.Runner_Concurrent_02.transform.position = position;
        }
        yield return new WaitForSeconds(this.Wait);
        position = Coureur.transform.position;
        position.x = position.x + 0.5f;
        Coureur.transform.position = position;
        Coureur.SendMessage(this.Anim_Run);
        if (this.Runner_Concurrent_01 && this.Runner_Concurrent_02)
        {
            position = this.Runner_Concurrent_01.transform.position;
            position.x = position.x + 0.5f;
            this.Runner_Concurrent_01.transform.position = position;
            this.Runner_Concurrent_01.SendMessage(this.Anim_Run);
            position = this.Runner_Concurrent_02.transform.position;
            position.x = position.x + 0.5f;
            this.Runner_Concurrent_02.transform.position = position;
            this.Runner_Concurrent_02.SendMessage(this.Anim_Run);
        }
        this.Move = true;
    }

    /// <summary>
    /// Virage, Virage2 and Virage3 run the same two-step turn for the player, rival 1 and rival 2:
    /// send the turn message, then 0.6 s later the return-lap message.
    /// </summary>
    public virtual IEnumerator Virage()
    {
        Coureur.SendMessage("Natation_Virage_FPS");
        yield return new WaitForSeconds(0.6f);
        Coureur.SendMessage("Natation_Parcours_Retour_FPS");
    }

    public virtual IEnumerator Virage2()
    {
        this.Runner_Concurrent_01.SendMessage("Natation_Virage_FPS");
        yield return new WaitForSeconds(0.6f);
        this.Runner_Concurrent_01.SendMessage("Natation_Parcours_Retour_FPS");
    }

    public virtual IEnumerator Virage3()
    {
        this.Runner_Concurrent_02.SendMessage("Natation_Virage_FPS");
        yield return new WaitForSeconds(0.6f);
        this.Runner_Concurrent_02.SendMessage("Natation_Parcours_Retour_FPS");
    }

    public virtual void Update()
    {
        // Adding 3 means the turn threshold of 3.5 is crossed when x exceeds 0.5; for example, x =
        // 0.6 gives 3.6 and starts Virage on that frame.
        this.Distance_Parcouru_Coureur = Coureur.transform.position.x + 3f;
        // Clearing the flag before starting the coroutine keeps later frames past the threshold
        // from starting it again.
        if (this.Distance_Parcouru_Coureur > 3.5f && this.Premier_Virage)
        {
            this.Premier_Virage = false;
            StartCoroutine_Auto(Virage());
        }
        // A missing rival reads as 0, which never passes 3.5, so no turn coroutine is started for
        // it.
        this.Distance_Parcouru_C1 = this.Runner_Concurrent_01 ? this.Runner_Concurrent_01.transform.position.x + 3f : 0f;
        if (this.Distance_Parcouru_C1 > 3.5f && this.Premier_Virage_C1)
        {
            this.Premier_Virage_C1 = false;
            StartCoroutine_Auto(Virage2());
        }
        this.Distance_Parcouru_C2 = this.Runner_Concurrent_02 ? this.Runner_Concurrent_02.transform.position.x + 3f : 0f;
        if (this.Distance_Parcouru_C2 > 3.5f && this.Premier_Virage_C2)
        {
            this.Premier_Virage_C2 = false;
            StartCoroutine_Auto(Virage3());
        }
        if (this.Fin_Epreuve)
        {
            // At 10 units per second the default Move_Speed of 0.1 reaches 0 within about 0.01 s,
            // which stops the player's forward step.
            this.Move_Speed = Mathf.MoveTowards(this.Move_Speed, 0f, 10f * Time.deltaTime);
            // This one-shot flag makes sure "Arrivee" is sent only on the first frame after
            // Fin_Epreuve becomes true.
            if (this.Fin_Epreuve_One)
            {
                Coureur.SendMessage("Arrivee");
                this.Fin_Epreuve_One = false;
            }
        }
        if (this.Move)
        {
            // While Debut_Epreuve is true, Update does not advance the player's x.
            if (!this.Debut_Epreuve)
            {
                Vector3 coureurPosition = Coureur.transform.position;
                coureurPosition.x = coureurPosition.x + this.Move_Speed * Time.deltaTime;
                Coureur.transform.position = coureurPosition;
            }
            if (this.Runner_Concurrent_01 && this.Runner_Concurrent_02)
            {
                // Rival 1 moves toward negative x at Move_Speed_Concurrent + 0.25 once it has
                // turned and the player has not; in every other case it moves toward positive x.
                // Rival 2 always moves toward positive x, at the smaller bonus of 0.05.
                if (!this.Premier_Virage_C1 && this.Premier_Virage)
                {
                    Vector3 c1Position = this.Runner_Concurrent_01.transform.position;
                    c1Position.x = c1Position.x - (this.Move_Speed_Concurrent + 0.25f) * Time.deltaTime;
                    this.Runner_Concurrent_01.transform.position = c1Position;
                }
                else
                {
                    Vector3 c1Position = this.Runner_Concurrent_01.transform.position;
                    c1Position.x = c1Position.x + (this.Move_Speed_Concurrent + 0.25f) * Time.deltaTime;
                    this.Runner_Concurrent_01.transform.position = c1Position;
                }
                Vector3 c2Position = this.Runner_Concurrent_02.transform.position;
                c2Position.x = c2Position.x + (this.Move_Speed_Concurrent + 0.05f) * Time.deltaTime;
                this.Runner_Concurrent_02.transform.position = c2Position;
            }
        }
        // The three rings slide toward negative x at Cercle_Speed whether Move is set or not,
        // including before the start coroutine finishes.
        Vector3 cerclePosition = this.Cercle_01.transform.position;
        cerclePosition.x = cerclePosition.x - this.Cercle_Speed * Time.deltaTime;
        this.Cercle_01.transform.position = cerclePosition;
        cerclePosition = this.Cercle_02.transform.position;
        cerclePosition.x = cerclePosition.x - this.Cercle_Speed * Time.deltaTime;
        this.Cercle_02.transform.position = cerclePosition;
        cerclePosition = this.Cercle_03.transform.position;
        cerclePosition.x = cerclePosition.x - this.Cercle_Speed * Time.deltaTime;
        this.Cercle_03.transform.position = cerclePosition;
        // Must run before the tap checks, because it refreshes Cercle_En_Cours and position for
        // this frame.
        this.FindClosestEnemy();
        if (this.Cercle_En_Cours != null)
        {
            if (Input.GetKeyDown("y") || Input.GetMouseButtonDown(0))
            {
                // A tap counts as a hit when the current ring is within 2 units on x of position.
                // A ring that has already slid more than 2 units past it turns the next tap into a
                // miss.
                if (Mathf.Abs(this.Cercle_En_Cours.transform.position.x - this.position.x) <= 2f)
                {
                    audio.PlayOneShot(this.a_Ok);
                    this.AddSpeed();
                    Coureur.SendMessage("AddSpeed");
                    this.Cercle_En_Cours = null;
                    // Clearing the ring and returning right away keeps the miss branch below from
                    // also firing on the same tap.
                    return;
                }
            }
        }
        // Reached with a ring still set only when there was no tap or the tap was outside the
        // 2-unit window; a tap here counts as a miss.
        if (this.Cercle_En_Cours != null)
        {
            if (Input.GetKeyDown("y") || Input.GetMouseButtonDown(0))
            {
                audio.PlayOneShot(this.a_Wrong);
                this.RemoveSpeed();
                Coureur.SendMessage("RemoveSpeed");
            }
        }
    }

    /// <summary>
    /// Runs the same two-step launch for the player alone as Start does: Anim_Go with a 0.5 push,
    /// then after 0.2 s another 0.5 push and Anim_Run.
    /// </summary>
    public virtual IEnumerator Coureur_Sort_Starting_Block()
    {
        Coureur.SendMessage("Anim_Go");
        Vector3 position = Coureur.transform.position;
        position.x = position.x + 0.5f;
        Coureur.transform.position = position;
        yield return new WaitForSeconds(0.2f);
        position = Coureur.transform.position;
        position.x = position.x + 0.5f;
        Coureur.transform.position = position;
        Coureur.SendMessage("Anim_Run");
    }

    /// <summary>
    /// Both changes happen only while Cercle_Speed is below 12. Starting from 5 at 0.1 per call,
    /// that takes about 70 calls.
    /// </summary>
    public virtual void AddSpeed()
    {
        if (this.Cercle_Speed < 12f)
        {
            this.Cercle_Speed += 0.1f;
            // Each hit lowers the rival base speed by 0.05. From 0.1, two hits bring it to 0,
            // leaving rival 1 at 0.25 and rival 2 at 0.05 per second.
            this.Move_Speed_Concurrent -= 0.05f;
        }
    }

    /// <summary>
    /// A miss also raises Cercle_Speed by 0.1 under the same cap of 12, and raises the rival base
    /// speed by 0.1.
    /// </summary>
    public virtual void RemoveSpeed()
    {
        if (this.Cercle_Speed < 12f)
        {
            this.Cercle_Speed += 0.1f;
            this.Move_Speed_Concurrent += 0.1f;
        }
    }

    /// <summary>
    /// Scans every object tagged "rond_Avant". Each one within range becomes Cercle_En_Cours and is
    /// told to turn red, so if several are in range, the last one scanned stays current. Rings out
    /// of range do not clear Cercle_En_Cours.
    /// </summary>
    public virtual void FindClosestEnemy()
    {
        GameObject[] array = null;
        array = GameObject.FindGameObjectsWithTag("rond_Avant");
        GameObject[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
            GameObject gameObject = array2[i];
            this.position = base.transform.position;
            Vector3 vector = gameObject.transform.position - this.position;
            float sqrMagnitude = vector.sqrMagnitude;
            if (sqrMagnitude < this.distance)
            {
                this.Cercle_En_Cours = gameObject;
                gameObject.SendMessage("Change_Color_Red");
                // Finishing the race is triggered by coming within range of the object named
                // "Fin_De_Course".
                if (gameObject.name == "Fin_De_Course")
                {
                    this.Fin_Epreuve = true;
                }
            }
        }
    }
}
