/*
 * Turns a PowerKick press into a short-lived hit sphere that knocks away citizens and rigid bodies
 * and counts kicks for a daily challenge. A press enables SpColl after 0.3 seconds, and
 * ResetMySphere disables it 0.5 seconds later. While the sphere is on, OnTriggerEnter launches
 * whatever it touches through delayed force coroutines, and each citizen hit also goes to
 * Hv_Chalng.
 */
using UnityEngine;
using System.Collections;
using ControlFreak2;

public class Kick_Active : MonoBehaviour
{
    public SphereCollider SpColl;
    Rigidbody CollRigid;
    int KickCnt;

    // Use this for initialization
    void Start()
    {
        KickCnt = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (CF2Input.GetButtonDown("PowerKick"))
        {
            Invoke("StartMySphere", 0.3f);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent<Fist_To_Citizen>())
        {
            col.GetComponent<Fist_To_Citizen>().PowerKicked();
            // A citizen is pushed through the rigidbody on it or on a child. The check below can
            // match the same collider, so a citizen with a rigidbody on itself or a parent is
            // pushed by both coroutines.
            CollRigid = col.GetComponentInChildren<Rigidbody>();
            StartCoroutine(kick_CITIZEN());
            Hv_Chalng();
        }

        if (col.GetComponentInParent<Rigidbody>())
        {
            CollRigid = col.GetComponentInParent<Rigidbody>();
            StartCoroutine(kick_CAR());
        }
    }

    IEnumerator kick_CAR()
    {
        // Acceleration mode ignores mass, so every body gets the same velocity change: upward
        // along the player's root and forward along the main player's facing.
        CollRigid.isKinematic = false;
        CollRigid.AddForce(transform.root.up * 500, ForceMode.Acceleration);
        CollRigid.AddForce(Get_PlayerCar.Instance.MainPlayer.transform.forward * 1000, ForceMode.Acceleration);
        yield return new WaitForSeconds(0.1f);
        StopCoroutine(kick_CAR());
    }

    void ResetMySphere()
    {
        SpColl.enabled = false;
        CancelInvoke("ResetMySphere");
    }

    void StartMySphere()
    {
        SpColl.enabled = true;
        Invoke("ResetMySphere", 0.5f);
        CancelInvoke("StartMySphere");
    }

    IEnumerator kick_CITIZEN()
    {
        // Kept before the wait: a later hit overwrites CollRigid.
        Rigidbody CitizenRigid = CollRigid;
        yield return new WaitForSeconds(0.3f);
        CitizenRigid.AddForce(transform.root.up * 3500, ForceMode.Acceleration);
        CitizenRigid.AddForce(Get_PlayerCar.Instance.MainPlayer.transform.forward * 3000, ForceMode.Acceleration);
        StopCoroutine(kick_CITIZEN());
    }

    void Hv_Chalng()
    {
        // Kicks count only while challenge 2 is active. The third kick marks it done, stores -1
        // under 2_F_M and passes 2 to Daily_Challenge. KickCnt is not reset here, and once
        // active_2 is false no further kicks are counted.
        if (Task_List.Instance.active_2)
        {
            KickCnt++;
            if (KickCnt == 3)
            {
                Debug.Log("2_Done");
                Task_List.Instance.active_2 = false;
                PlayerPrefs.SetInt("2_F_M", -1);
                Daily_Challenge.Instance.CheckAndStart(2);
            }
        }
    }
}
