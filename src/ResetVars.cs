/*
 * Keeps a single instance reachable through Instance; a second copy destroys its whole GameObject
 * in Awake. Each time it is enabled, it zeroes the terror kill count and, when Want_Ads is set,
 * the ad timer.
 */
using UnityEngine;

public class ResetVars : MonoBehaviour
{
    private static ResetVars instance = null;
    public static ResetVars Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
    }

    public int My_No;
    public bool Want_Ads;
    public bool m4_4;
	public bool m19;
	public bool m9_9;

    private void OnEnable()
    {
        Mission_Stuff.TrrorKillCnt = 0;
        if (Want_Ads)
        {
            Ads_Display.Time_Add = 0;
        }
    }
}
