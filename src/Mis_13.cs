/*
 * When a collider whose name contains "BF123" enters, turns on Cam. Ten seconds later it completes
 * the mission with reward entry 12 and level 7.
 */
using UnityEngine;

public class Mis_13 : MonoBehaviour
{
    public GameObject Cam;
    void OnTriggerEnter(Collider col)
    {
        if(col.name.Contains("BF123"))
        {
            Cam.SetActive(true);
            Invoke("Completed", 10f);
        }
    }
    void Completed()
    {
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[12].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(7);
    }
}
