/*
 * Moves a starting-block object. Without a bend, it drops the object to local y -100 once it is at
 * or left of world x -12. On a bend, after FinDeVirage supplies a speed, it slides the object
 * toward world x 20.
 */
using UnityEngine;

[System.Serializable]
public class Script_Plot_Depart : MonoBehaviour {

	public bool Virage;
	public bool b_FinDeVirage;
	public float speed = 6.5f;
	
	public void FinDeVirage(float vitesse)
	{
		b_FinDeVirage = true;
		speed = vitesse;
	}
	
	public void Update () 
	{
		if(Virage == false)
		{
			if(!(transform.localPosition.y < 0))
			{
				if(!(transform.position.x > -12))
				{
					Vector3 localPosition = transform.localPosition;
							localPosition.y = -100;
							transform.localPosition = localPosition;
				}
			}
		}
		else
		{
			if(b_FinDeVirage == true)
			{
				float newX = Mathf.MoveTowards(transform.position.x ,20, speed * Time.deltaTime);
				Vector3 position = transform.position;
					position.x = newX;
					transform.position = position;
			}
		}
	}
	
}
