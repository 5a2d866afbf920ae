/*
 * Enables its button only while the saved Money_Paisa value is at least Min_Amnt, rechecked every
 * frame. Money_Cutting deducts Min_Amnt from that saved value.
 */
using UnityEngine;
using UnityEngine.UI;
public class Profiler_AddPts : MonoBehaviour
{
    public int Min_Amnt;
    public Button MyBtn;

    void Start()
    {
       
    }
    void Update()
    {
        When_Clicked();
    }

    void When_Clicked()
    {
        if (PlayerPrefs.GetInt("Money_Paisa") >= Min_Amnt && !MyBtn.interactable)
        {
            MyBtn.interactable = true;
        }
        else if (PlayerPrefs.GetInt("Money_Paisa") < Min_Amnt && MyBtn.interactable)
        {
            MyBtn.interactable = false;
        }
    }

    public void Money_Cutting()
    {
        PlayerPrefs.SetInt("Money_Paisa", PlayerPrefs.GetInt("Money_Paisa") - Min_Amnt);
    }
}
