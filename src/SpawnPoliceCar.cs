/*
 * Spawns one pooled police car per activation while the spawned count is below
 * Active_Gun.Crime_Rate; once it is not, it ends a running crime and restores traffic. The object
 * deactivates itself at once, so each activation is one check. The count rises only when SpawnTime
 * runs 0.2 s later, and ResetStars zeroes it.
 */
using UnityEngine;
using PathologicalGames;
public class SpawnPoliceCar : MonoBehaviour
{
    public GameObject Spawn_PoliceCar;
    public static int Rcc_Pol_CNT = 0;
    private Vector3 v3;

    private void OnEnable()
    {
        if (Rcc_Pol_CNT < Active_Gun.Crime_Rate)
        {
            Invoke("SpawnTime", 0.2f);
        }
        else if (Active_Gun.Crime_Running == true)
        {
            Active_Gun.Crime_Running = false;
            Police_Spawner.Instance.ResetTraffic();
        }
        gameObject.SetActive(false);
    }
    
    private void SpawnTime()
    {
        // Spawns 1 unit above this spawner, facing its rotation.
        v3 = new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z);
        PoolManager.Pools["PoliceRCC"].Spawn(Spawn_PoliceCar, v3, transform.rotation);
        Rcc_Pol_CNT++;
        CancelInvoke("SpawnTime");
    }
}
