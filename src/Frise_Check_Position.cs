using UnityEngine;

/// <summary>
/// Empty Unity component; its Start and Update callbacks do nothing.
/// </summary>
public class Frise_Check_Position : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
