/*
 * Hides this object's renderer once it moves left of x = -12; initLapin shows it again and rearms
 * the check.
 */
using System;
using UnityEngine;

[Serializable]
public class Lapin_Piste : MonoBehaviour
{
	public bool enabled_Lapin = true;
	public void initLapin()
	{
		enabled_Lapin = true;
		renderer.enabled = true;
	}

		public void Update()
	{
		if (!(transform.position.x >= -12f) && enabled_Lapin)
		{
			enabled_Lapin = false;
			renderer.enabled = false;
		}
	}
}
