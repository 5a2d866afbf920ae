/*
 * Switches the scene between ordinary traffic and police spawning through one shared Instance.
 * Calling_PoliceStation turns police on only while Active_Gun.Crime_Running is set. ResetTraffic
 * switches back and drops any pending Invoke of itself.
 */
using UnityEngine;

public class Police_Spawner : MonoBehaviour
{
    private static Police_Spawner instance = null;
    public static Police_Spawner Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        // A second copy destroys its whole GameObject, so Instance keeps pointing at the first
        // one.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
    }
    public GameObject TrafficSpawner;
    public GameObject PoliceSpawner;
    public void ResetTraffic()
    {
        TrafficSpawner.SetActive(true);
        PoliceSpawner.SetActive(false);
        CancelInvoke("ResetTraffic");
    }
    public void Calling_PoliceStation()
    {
        if (Active_Gun.Crime_Running)
        {
            TrafficSpawner.SetActive(false);
            PoliceSpawner.SetActive(true);
        }
    }
}
