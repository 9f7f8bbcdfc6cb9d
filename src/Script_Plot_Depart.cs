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
					Vector3 x = transform.localPosition;
							x.y = -100;
							transform.localPosition = x;
				}
			}
		}
		else
		{
			if(b_FinDeVirage == true)
			{
				float y = Mathf.MoveTowards(transform.position.x ,20, speed * Time.deltaTime);
				Vector3 z = transform.position;
					z.x = y;
					transform.position = z;
			}
		}
	}
	
}
