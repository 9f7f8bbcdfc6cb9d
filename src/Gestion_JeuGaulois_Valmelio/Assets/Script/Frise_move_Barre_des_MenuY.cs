/*
 * Moves local y toward a target, speeding up each frame. Start_Moving aims at posInit after a
 * delay, and Back aims at backPosition. Init_Exit_Quiz halts the object and snaps y to a fixed
 * value. Reaching posInit tells GestionnaireQuiz to load the next question.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Frise_move_Barre_des_MenuY : MonoBehaviour
{
	public bool Move = true;
    public GameObject Instance;
	public bool parent;
	public float Acc;
	
	public float posInit;
	public int speed = 35;
	public float WiatBeforeMoving = 0.05f;
	public float offset;
	
	public float backPosition;
	public float temp_posInit;
	
	public GameObject GestionnaireQuiz;

    public virtual void Start () {

        temp_posInit = posInit;
    }

    public virtual IEnumerator Start_Moving () {

        yield return new WaitForSeconds(WiatBeforeMoving + offset);
		
        temp_posInit = posInit;

        Move = true;
    }

    public virtual void Back () {

		Acc = 0;
        temp_posInit = backPosition;

        Move = true;
    }
	
	public virtual void InitPos () {
		
		Acc = 0;
	}

    public virtual void Init_Exit_Quiz () {

        Move = false;
        Acc = 0;

        transform.localPosition = new Vector3(transform.localPosition.x, -7.795666f, transform.localPosition.z);
    }
	
	public virtual void initAcceleration () {
		
		Move = false;
		Acc = 0;
	}
	
	public virtual void Update () {
		
		if (parent && Move) Move = false;
		
		if (!parent && Move) {
			
			float t = Mathf.MoveTowards (transform.localPosition.y, temp_posInit, (speed + Acc) * Time.deltaTime);
			Vector3 temp = transform.localPosition; temp.y = t; transform.localPosition = temp;
			
			if (transform.localPosition.y == temp_posInit) {
				
				Move = false;
				Acc = 0;
			}

            // Checked on every moving frame. Move is cleared on the frame y lands on the target,
            // so a move that ends at posInit sends QuestionSuivante once.
            if (transform.localPosition.y == posInit && GestionnaireQuiz) GestionnaireQuiz.SendMessage("QuestionSuivante");
			
			Acc += 2.5f;
		}
	}
}
