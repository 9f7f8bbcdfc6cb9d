/*
 * Pulses a ring: Scale starts a per-frame grow on x and y toward Scale_Max, and the scale snaps
 * back once it gets there.
 */
using UnityEngine;

[System.Serializable]
public class Anneaux_Player : MonoBehaviour
{
	public bool Scale_Up;
	public float Scale_En_Cours = 1;
	public float Scale_Max = 1.5f;
	public float Scale_Min = 1;
	public float Scale_Speed = 5;

    public virtual void Scale()
	{
		Scale_Up = true;
		
	}

    public virtual void Update()
	{
		if (Scale_Up)
		{
			Scale_En_Cours = Mathf.MoveTowards(Scale_En_Cours, Scale_Max, Scale_Speed * Time.deltaTime);
			
			transform.localScale = new Vector3 (Scale_En_Cours, Scale_En_Cours, 1);
			
			// MoveTowards lands exactly on Scale_Max, so equality ends the pulse; at speed 5 and
			// 0.02 s per frame, going from 1 to 1.5 takes five frames.
			if (Scale_En_Cours == Scale_Max)
			{
				Scale_Up = false;
				Scale_En_Cours = Scale_Min;
				// The shown scale resets to 1 whatever Scale_Min is.
				transform.localScale = new Vector3 (1, 1, 1);
			}
				
		}
	}
	
}
