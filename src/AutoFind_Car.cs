/*
 * Drives a NavMesh agent toward the main player's car every frame. One second after start it
 * removes its Rigidbody component, so after that only the agent moves the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AI;

public class AutoFind_Car : MonoBehaviour
{
    public Transform Target_Obj;
    public Rigidbody My_RigiBdy;
    public NavMeshAgent My_Nvm;
    public Transform Self_Obj;

    // Use this for initialization
    void Start()
    {
        Target_Obj = Get_PlayerCar.Instance.MainPlayer.transform;
        StartCoroutine("AfterSec");
    }
    // Update is called once per frame
    void Update()
    {
        try
        {
            // Any exception, such as a destroyed target, is swallowed, so the chase just skips
            // that frame.
            My_Nvm.SetDestination(Target_Obj.position);
        }
        catch (System.Exception)
        {

        }
    }

    IEnumerator AfterSec()
    {
        yield return new WaitForSeconds(1f);
        DestroyObject(My_RigiBdy);
        StopCoroutine("AfterSec");
    }
}
