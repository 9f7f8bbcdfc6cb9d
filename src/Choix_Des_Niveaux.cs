/*
 * After a 0.1 s delay, finds the "Music_Zen" object and asks it to check the menu music, then sets
 * up the level-selection screen from PlayerPrefs strings. Each "_Unlock" key equal to "Oui" sends
 * "InitTransparence" to the next event objects, raises their obj_G_ marker and starts the
 * "Clignotte_Mid 2" animation. Each "_Joue_Une_Fois" key equal to "Oui" then pushes the matching
 * marker away. The played-once checks run after all unlock checks, so they override any marker
 * raised earlier.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Choix_Des_Niveaux : MonoBehaviour
{
	/// <summary>
	/// Each obj_G_nn is repositioned in the same branch where the field right after it gets its
	/// animation played, e.g. obj_G_02 with obj_New_Demi_Course.
	/// </summary>
	public GameObject obj_Demi_Course;
	public GameObject obj_Finale_Course;
	public GameObject obj_Qualif_Saut;
	public GameObject obj_Demi_Saut;
	public GameObject obj_Finale_Saut;
	public GameObject obj_Qualif_Natation;
	public GameObject obj_Demi_Natation;
	public GameObject obj_Finale_Natation;
	public GameObject obj_G_01;
	public GameObject obj_New_Qualif_Course;
	public GameObject obj_G_02;
	public GameObject obj_New_Demi_Course;
	public GameObject obj_G_03;
	public GameObject obj_New_Finale_Course;
	public GameObject obj_G_04;
	public GameObject obj_New_Qualif_Saut;
	public GameObject obj_G_05;
	public GameObject obj_New_Demi_Saut;
	public GameObject obj_G_06;
	public GameObject obj_New_Finale_Saut;
	public GameObject obj_G_07;
	public GameObject obj_New_Qualif_Natation;
	public GameObject obj_G_08;
	public GameObject obj_New_Demi_Natation;
	public GameObject obj_G_09;
	public GameObject obj_New_Finale_Natation;
	/// <summary>
	/// Any inspector value is replaced in Start by the result of GameObject.Find; if no "Music_Zen"
	/// object exists, the SendMessage call below throws.
	/// </summary>
	public GameObject obj_music;
	public IEnumerator Start()
	{
		// Start is a coroutine, so the lookup and every check below run 0.1 s after this component
		// starts, not in its first frame.
		yield return new WaitForSeconds(0.1f);
		obj_music = GameObject.Find("Music_Zen");
		obj_music.SendMessage("CheckMenuMusic");
		// Tests need the exact string "Oui"; a missing key reads as an empty string and unlocks
		// nothing. Finishing the course qualifier opens two events: the course semi-final and the
		// jump qualifier.
		if (PlayerPrefs.GetString("Qualif_Course_Unlock") == "Oui")
		{
			obj_Demi_Course.SendMessage("InitTransparence");
			obj_Qualif_Saut.SendMessage("InitTransparence");
			Vector3 localPosition = obj_G_02.transform.localPosition;
			// Vector3 is a struct, so the position is copied, its y changed and written back; x
			// and z keep their values. The raised height is 0.4004297 and the hidden height is
			// 100.
			localPosition.y = 0.4004297f;
			obj_G_02.transform.localPosition = localPosition;
			obj_New_Demi_Course.animation.Play("Clignotte_Mid 2");
			localPosition = obj_G_04.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_04.transform.localPosition = localPosition;
			obj_New_Qualif_Saut.animation.Play("Clignotte_Mid 2");
		}
		if (PlayerPrefs.GetString("Qualif_Saut_Unlock") == "Oui")
		{
			obj_Demi_Saut.SendMessage("InitTransparence");
			obj_Qualif_Natation.SendMessage("InitTransparence");
			Vector3 localPosition = obj_G_05.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_05.transform.localPosition = localPosition;
			obj_New_Demi_Saut.animation.Play("Clignotte_Mid 2");
			localPosition = obj_G_07.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_07.transform.localPosition = localPosition;
			obj_New_Qualif_Natation.animation.Play("Clignotte_Mid 2");
		}
		// Each semi-final unlock opens only the final of the same sport.
		if (PlayerPrefs.GetString("Demi_Saut_Unlock") == "Oui")
		{
			obj_Finale_Saut.SendMessage("InitTransparence");
			Vector3 localPosition = obj_G_06.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_06.transform.localPosition = localPosition;
			obj_New_Finale_Saut.animation.Play("Clignotte_Mid 2");
		}
		if (PlayerPrefs.GetString("Demi_Course_Unlock") == "Oui")
		{
			obj_Finale_Course.SendMessage("InitTransparence");
			Vector3 localPosition = obj_G_03.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_03.transform.localPosition = localPosition;
			obj_New_Finale_Course.animation.Play("Clignotte_Mid 2");
		}
		if (PlayerPrefs.GetString("Qualif_Natation_Unlock") == "Oui")
		{
			obj_Demi_Natation.SendMessage("InitTransparence");
			Vector3 localPosition = obj_G_08.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_08.transform.localPosition = localPosition;
			obj_New_Demi_Natation.animation.Play("Clignotte_Mid 2");
		}
		if (PlayerPrefs.GetString("Demi_Natation_Unlock") == "Oui")
		{
			obj_Finale_Natation.SendMessage("InitTransparence");
			Vector3 localPosition = obj_G_09.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_09.transform.localPosition = localPosition;
			obj_New_Finale_Natation.animation.Play("Clignotte_Mid 2");
		}
		// The test is inverted here. The first event needs no unlock, and its marker shows and
		// blinks until it has been played once.
		if (PlayerPrefs.GetString("Qualif_Course_Joue_Une_Fois") != "Oui")
		{
			Vector3 localPosition = obj_G_01.transform.localPosition;
			localPosition.y = 0.4004297f;
			obj_G_01.transform.localPosition = localPosition;
			obj_New_Qualif_Course.animation.Play("Clignotte_Mid 2");
		}
		// Runs after the unlock block. With Qualif_Course_Unlock and Demi_Course_Joue_Une_Fois
		// both "Oui", obj_G_02 is first raised to 0.4004297 and then moved to 100. Its blinking
		// animation is not stopped.
		if (PlayerPrefs.GetString("Demi_Course_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_02.transform.localPosition;
			localPosition.y = 100;
			obj_G_02.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Finale_Course_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_03.transform.localPosition;
			localPosition.y = 100;
			obj_G_03.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Qualif_Saut_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_04.transform.localPosition;
			localPosition.y = 100;
			obj_G_04.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Demi_Saut_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_05.transform.localPosition;
			localPosition.y = 100;
			obj_G_05.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Finale_Saut_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_06.transform.localPosition;
			localPosition.y = 100;
			obj_G_06.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Qualif_Natation_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_07.transform.localPosition;
			localPosition.y = 100;
			obj_G_07.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Demi_Natation_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_08.transform.localPosition;
			localPosition.y = 100;
			obj_G_08.transform.localPosition = localPosition;
		}
		if (PlayerPrefs.GetString("Finale_Natation_Joue_Une_Fois") == "Oui")
		{
			Vector3 localPosition = obj_G_09.transform.localPosition;
			localPosition.y = 100;
			obj_G_09.transform.localPosition = localPosition;
		}
	}
	/// <summary>
	/// Empty; all setup happens once in Start.
	/// </summary>
	public void Update()
	{
	}
}
