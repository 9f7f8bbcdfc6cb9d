/*
 * Dialogue lines and coaching tips are revealed one at a time in order, with each entry's shown
 * flag saved in PlayerPrefs. Start restores the flags; V or B logs the next unshown entry and
 * wraps to the first after the last.
 */
using UnityEngine;

[System.Serializable]
public class _Scenario_Texte : MonoBehaviour {
	
	//ARRAY
	public object[][] Dial_arr = new object[][]{new object[]{"Texte_01",0},new object[]{"Texte_02",0},new object[]{"Texte_03",0},new object[]{"Texte_04",0}};
	
	/// <summary>
	/// Each entry pairs a text key with a boxed int flag set to 1 once shown. The casts below unbox
	/// it as int.
	/// </summary>
	public object[][] Coach_arr = new object[][]{new object[]{"Vigne_01",0},new object[]{"Vigne_02",0},new object[]{"Vigne_03",0},new object[]{"Vigne_04",0},new object[]{"Vigne_05",0}};
	
	public void Start () {
		for(int i = 0;i < Dial_arr.Length; ++i)
			{
					// A missing key reads as 0, so a fresh profile starts with nothing shown.
					Dial_arr[i][1] = PlayerPrefs.GetInt("Dialogue_"+i);
			}
		
		for(int i2 = 0;i2 < Coach_arr.Length; ++i2)
			{
					Coach_arr[i2][1] = PlayerPrefs.GetInt("Conseil_"+i2);
			}
	}
	
	public void Update () {
	if(Input.GetKeyDown("v"))
		{
			New_Dialogue();
		}
		
		if(Input.GetKeyDown("b"))
		{
			New_Coach();
		}
	}

	
	public void New_Coach()
	{
		// Only the last flag triggers the wrap. With flags 1,1,1,1,0 this shows the fifth tip, and
		// the next call resets all flags and shows the first.
		if((int)Coach_arr[Coach_arr.Length-1][1] != 1)
		{
			for(int i = 0;i < Coach_arr.Length; ++i)
			{
				if((int)Coach_arr[i][1] == 0)
				{
					Debug.Log(Coach_arr[i][0]);
					Coach_arr[i][1] = 1;
					PlayerPrefs.SetInt("Conseil_" +i,1);
					break;
				}
			}
		}
		else
		{
			for(int i2 = 0;i2 < Coach_arr.Length; ++i2)
			{
					Coach_arr[i2][1] = 0;
					PlayerPrefs.SetInt("Conseil_" +i2,0);
			}
			Coach_arr[0][1] = 1;
			PlayerPrefs.SetInt("Conseil_" +0,1);
			Debug.Log(Coach_arr[0][0]);
		}
	}
	
	public void New_Dialogue()
	{
		
		if((int)Dial_arr[Dial_arr.Length-1][1] != 1)
		{
			for(int i = 0;i < Dial_arr.Length; ++i)
			{
				if((int)Dial_arr[i][1] == 0)
				{
					Debug.Log(Dial_arr[i][0]);
					Dial_arr[i][1] = 1;
					PlayerPrefs.SetInt("Dialogue_" +i,1);
					break;
				}
			}
		}
		else
		{
			for(int i2 = 0;i2 < Dial_arr.Length; ++i2)
			{
					Dial_arr[i2][1] = 0;
					PlayerPrefs.SetInt("Dialogue_" +i2,0);
			}
			Dial_arr[0][1] = 1;
			PlayerPrefs.SetInt("Dialogue_" +0,1);
			Debug.Log(Dial_arr[0][0]);
		}
	}
}
