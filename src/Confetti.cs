/*
 * Destroys its own GameObject eight seconds after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Confetti : MonoBehaviour
{
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(8);
		Destroy(gameObject);
	}
	public void Update()
	{
	}
}
