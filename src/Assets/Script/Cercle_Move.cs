/*
 * Attachable component whose Start and Update hooks do nothing yet.
 */
using UnityEngine;

[System.Serializable]
public class Cercle_Move : MonoBehaviour
{
	
	

	public virtual void Start ()
	{
	
	}
	

	public virtual void Update ()
	{
	
	}
}
