/*
 * Spawns a random pooled citizen when a SpawnCh-tagged collider enters the trigger, gives it the
 * waypoint path, start point and alternative paths, then waits 10 s before spawning again.
 * SpawnMax is static, so the limit counts spawns from every instance together. Each Start zeroes
 * it and forces the limit to 4, whatever the inspector says.
 */
using PathologicalGames;
using UnityEngine;

public class SpawnWithMaxLimit : MonoBehaviour
{
    public Transform[] prefeb;
    private Transform SpawnStorePrefeb;
    public SWS.PathManager PrefebWayPointPath;
    public SWS.PathManager[] AlterNativePath;
    public int StartingPoint;
    int rndNo;
    public int maxSpawnLimit = 5;
    public static int SpawnMax;
    public bool DealyBool = true;
    private SWS.navMove SpMove;

    void Start()
    {
        maxSpawnLimit = 4;
        SpawnMax = 0;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (DealyBool && col.CompareTag("SpawnCh") && SpawnMax < maxSpawnLimit)
        {
            SpawnMax++;
            DealyBool = false;
            // The int overload excludes the upper bound, so indexes run from 0 to prefeb.Length -
            // 1.
            rndNo = Random.Range(0, prefeb.Length);
            SpawnStorePrefeb = PoolManager.Pools["Spawn"].Spawn(prefeb[rndNo].transform, gameObject.transform.position, gameObject.transform.rotation);
            SpawnStorePrefeb.GetComponent<Fist_To_Citizen>().AlterNatePath = AlterNativePath;

            SpMove = SpawnStorePrefeb.GetComponent<SWS.navMove>();
            SpMove.pathContainer = PrefebWayPointPath;
            SpMove.startPoint = StartingPoint;
            Invoke("Spawn1", 10);
        }

    }
    void Spawn1()
    {
        DealyBool = true;
    }
}
