/*
 * Spins the object about its z axis each frame by decreasing its z angle at a
 * frame-rate-independent speed.
 */
using UnityEngine;

public class roue_velo : MonoBehaviour
{   
    public float rotation=300;
    public void Start ()
	{
	   
		
	}
    
    public void Update ()
	{
	   // rotation is in degrees per second; for example, 300 over a 0.02 s frame turns 6 degrees.
	   float Degre = transform.eulerAngles.z - rotation * Time.deltaTime;
       
        
        // eulerAngles returns a struct copy, so the edited vector must be assigned back to take
        // effect.
        Vector3 rotationS = transform.eulerAngles;
        rotationS.z = Degre;
        transform.eulerAngles = rotationS; 
		
	}
}
