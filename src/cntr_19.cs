/*
 * Destroys its parent once car health falls to 5 or below, and counts that as a kill when the
 * component is disabled. When three kills are counted and the mission 19 flag is set, it completes
 * that mission.
 */
using UnityEngine;

public class cntr_19 : MonoBehaviour
{

    public Car_Health MyHlth;
    public GameObject MyParent;
    public bool allow;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (MyHlth.Car_Hlth <= 5)
        {
            // allow marks that the disable came from this kill rather than from any other disable.
            allow = true;
            Destroy(MyParent);
        }
    }

    private void OnDisable()
    {
        if (allow)
        {
            // TrrorKillCnt is static, so kills from every instance add to one shared count.
            Mission_Stuff.TrrorKillCnt++;
        }

        // The test is at least 3, so every disable after the count reaches 3 runs the completion
        // again while m19 is set, even one with allow false.
        if((Mission_Stuff.TrrorKillCnt >= 3) && (ResetVars.Instance.m19))
        {
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[18].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(10);
        }
    }
}
