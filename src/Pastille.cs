using UnityEngine;

// A pastille on the track: the events read its tag to know where it stands. Its colours are art.
[System.Serializable]
public class Pastille : MonoBehaviour
{
    public void Change_Color_Red()
    {
        tag = "rond_Rouge";
    }
    public void Change_Color_White()
    {
        tag = "rond_Avant";
    }
    public void Change_Color_White_Long()
    {
        tag = "rond_Avant_Long";
    }
}
