/*
 * Once at least one terrorist kill is counted, completes the mission after 3 seconds, using reward
 * entry 15 and level 8.
 */
using UnityEngine;

public class M16_Video : MonoBehaviour
{

    void Update ()
    {
        if (Mission_Stuff.TrrorKillCnt >= 1)
        {
            Invoke("Completed", 3f);
        }
    }
    void Completed()
    {
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[15].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(8);
        CancelInvoke("Completed");
    }
}
