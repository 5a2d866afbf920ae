using UnityEngine;
using UnityEngine.AI;
using PathologicalGames;

/// <summary>
/// Pedestrian: walks its SWS path, flees along an alternative path after a shot, takes fist hits,
/// dies by a shot or a power hit and goes back to the "Spawn" pool.
/// </summary>
public class Fist_To_Citizen : MonoBehaviour
{
    /// <summary>
    /// 1 after a shot with ammo (every citizen flees), -1 after a shot with an empty gun.
    /// </summary>
    public static int run;
    public bool Kill;
    public SWS.PathManager[] AlterNatePath = new SWS.PathManager[0];
    public NavMeshAgent My_NVM;
    public Animation My_Anim;
    public int Citizen_Hlth;
    bool Fleeing;
    float Walk_Speed;
    int Down_Frame;
    /// <summary>
    /// Shared by all citizens for the daily challenges 0 and 1.
    /// </summary>
    public static int FistCnt, ShootCnt;

    void Awake()
    {
        Walk_Speed = My_NVM.speed;
    }

    /// <summary>
    /// Pooled citizens come back alive and walking each time they are spawned.
    /// </summary>
    void OnEnable()
    {
        Citizen_Hlth = 100;
        Kill = false;
        Fleeing = false;
        My_NVM.enabled = true;
        My_NVM.speed = Walk_Speed;
        GetComponentInChildren<Rigidbody>().isKinematic = true;
        My_Anim.CrossFade("Walk");
    }

    void Update()
    {
        if (run == 1 && !Fleeing && !Kill && AlterNatePath.Length > 0)
        {
            Fleeing = true;
            GetComponent<SWS.navMove>().SetPath(AlterNatePath[Random.Range(0, AlterNatePath.Length)]);
            My_NVM.speed = Walk_Speed * 3;
            My_Anim.CrossFade("Run");
        }
    }

    void OnTriggerEnter(Collider col)
    {
        // A punch takes 35, so the third one knocks the citizen down.
        if (col.CompareTag("PlayerFist") && !Kill)
        {
            Citizen_Hlth = Citizen_Hlth - 35;
            if (Citizen_Hlth <= 0)
            {
                Death();
                Hv_Chalng(0);
            }
        }
        // The power punch (the fist's third swing, untagged by Power_Punch, which calls PowerKicked) is the fist too.
        // Its knock-down counts once, whichever of the two trigger calls comes first.
        Power_Punch power = col.GetComponent<Power_Punch>();
        if (power != null && power.enabled && (!Kill || Down_Frame == Time.frameCount))
        {
            Death();
            Hv_Chalng(0);
        }
    }

    public void Shoot_Gun()
    {
        if (!Kill)
        {
            Death();
            Hv_Chalng(1);
        }
    }

    /// <summary>
    /// Kicks, power punches and rope pulls throw the citizen; the caller adds the force.
    /// </summary>
    public void PowerKicked()
    {
        Death();
    }

    void Death()
    {
        if (!Kill)
        {
            Kill = true;
            Down_Frame = Time.frameCount;
            My_NVM.enabled = false;
            GetComponentInChildren<Rigidbody>().isKinematic = false;
            My_Anim.CrossFade("Death");
            Invoke("Back_ToPool", 5);
        }
    }

    void Back_ToPool()
    {
        SpawnWithMaxLimit.SpawnMax--;
        PoolManager.Pools["Spawn"].Despawn(transform);
        CancelInvoke("Back_ToPool");
    }

    /// <summary>
    /// Challenge 0 counts fist knock-downs and 1 counts shot citizens; the fifth completes it.
    /// </summary>
    void Hv_Chalng(int no)
    {
        if (no == 0 && Task_List.Instance.active_0)
        {
            FistCnt++;
            if (FistCnt == 5)
            {
                Debug.Log("0_Done");
                Task_List.Instance.active_0 = false;
                PlayerPrefs.SetInt("0_F_M", -1);
                Daily_Challenge.Instance.CheckAndStart(0);
            }
        }
        if (no == 1 && Task_List.Instance.active_1)
        {
            ShootCnt++;
            if (ShootCnt == 5)
            {
                Debug.Log("1_Done");
                Task_List.Instance.active_1 = false;
                PlayerPrefs.SetInt("1_F_M", -1);
                Daily_Challenge.Instance.CheckAndStart(1);
            }
        }
    }
}
