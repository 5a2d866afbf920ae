/*
 * Each frame, fails the mission while the car's health is zero or below. It destroys CloseCFX the
 * first time ConditionCFX is active and points Car_Arrow at TargetLoc. An exception ends that
 * frame's checks without being reported.
 */
using UnityEngine;

public class Failed_18 : MonoBehaviour
{
    /// <summary>
    /// Makes sure CloseCFX is destroyed only once.
    /// </summary>
    bool VnTm = true;
    public Car_Health Car_Hlth;
    public Transform Car_Arrow;
    public Transform TargetLoc;
    public GameObject ConditionCFX;
    public GameObject CloseCFX;
    void Start (){
    }
    void Update ()
    {
        try{
            if (Car_Hlth.Car_Hlth <= 0)
            {
                Mission_Stuff.Instance.MissionFailed(0);
                
            }

            if (ConditionCFX.activeInHierarchy && VnTm)
            {
                Destroy(CloseCFX);
                VnTm = false;
            }

            if(Car_Arrow != null)
                Car_Arrow.LookAt(TargetLoc);
        }
        catch(System.Exception)
        {
        }
    }
}
