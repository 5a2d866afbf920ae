/*
 * Tracks a vehicle's health, which starts at 100 on each enable and drops from trigger hits and
 * gun calls; at zero the vehicle is replaced by a blast object. Only a car whose parent is tagged
 * Player takes trigger damage, can open a repair offer and uses the repair flag. When that car is
 * destroyed, the play area reloads after 3 seconds. The Shoot_Gun methods subtract the stored
 * BulletDamage. Destroyed traffic and police cars advance daily challenge counters and, outside
 * layer 12, raise the police crime level.
 */
using UnityEngine;

public class Car_Health : MonoBehaviour {

    public GameObject Blast_Obj_Car;
    public GameObject SmokeParticle;
    public GameObject MyParent;
    public int Car_Hlth;

    void OnEnable()
    {
        Car_Hlth = 100;
    }

    // Update is called once per frame
    void Update () {
        // Smoke shows each frame while health is 20 or less. The offer opens only once, because
        // Car_Health is set to -1 even when the count limit keeps the panel closed.
        if (Car_Hlth <= 20)
        {
            SmokeParticle.SetActive(true);
            if (Ads_Display.Car_Health == 0 && MyParent.tag.Equals("Player"))
            {
                Ads_Display.Instance.Open_CarHealth_Gainer();
                Ads_Display.Car_Health = -1;
            }

        }

        // A repair grant is a shared static flag, consumed by the player's car.
        if (GoogleMobileAdsDemoScript.CarRepaired && MyParent.tag.Equals("Player"))
        {
            Car_Hlth = 100;
            SmokeParticle.SetActive(false);
            GoogleMobileAdsDemoScript.CarRepaired = false;
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (MyParent.tag.Equals("Player"))
        {
            if (col.tag.Equals("Blt"))
            {
                Car_Hlth = Car_Hlth - 5;
            }

            if (col.tag.Equals("Rocket"))
            {
                Car_Hlth = Car_Hlth - 50;
            }

            if (col.CompareTag("BigBlast"))
            {
                Car_Hlth = Car_Hlth - 70;
            }

            // Every trigger entry costs 2 on top of any tag damage. For example, a Rocket takes
            // 52, so 100 becomes 48.
            Car_Hlth = Car_Hlth - 2;

            if (Car_Hlth <= 0)
            {
                MyParent.SetActive(false);
                Instantiate(Blast_Obj_Car, transform.position, transform.rotation);
                Invoke("RstartGame", 3);
            }
        }
    }

    public void Shoot_Gun_TerroristCar()
    {
        // This path neither deactivates the car nor counts challenges or calls the police. It
        // spawns a blast on each call while health is at or below zero.
        Car_Hlth = Car_Hlth - PlayerPrefs.GetInt("BulletDamage");

        if (Car_Hlth <= 0)
        {
            Instantiate(Blast_Obj_Car, transform.position, transform.rotation);
        }
        CancelInvoke("Shoot_Gun_TerroristCar");
    }
    public void Shoot_Gun()
    {
        Car_Hlth = Car_Hlth - PlayerPrefs.GetInt("BulletDamage");

        if (Car_Hlth <= 0)
        {
            Hv_Chalng();
            MyParent.SetActive(false);
            Instantiate(Blast_Obj_Car, transform.position, transform.rotation);
            // Cars on layer 12 blow up without raising the crime level.
            if (transform.gameObject.layer != 12)
            {
                Active_Police();
            }
        }
        CancelInvoke("Shoot_Gun");
    }

    public void Shoot_Gun_P()
    {
        Car_Hlth = Car_Hlth - PlayerPrefs.GetInt("BulletDamage");

        if (Car_Hlth <= 0)
        {
            Hv_Chalng();
            // The parent goes back to the "PoliceRCC" pool instead of being deactivated, so the
            // pool can reuse it.
            PathologicalGames.PoolManager.Pools["PoliceRCC"].Despawn(gameObject.transform.parent);
            Instantiate(Blast_Obj_Car, transform.position, transform.rotation);
            Active_Police();
        }
        CancelInvoke("Shoot_Gun");
    }

    void Active_Police()
    {
        // The order is: mark a crime as running, call the police station, raise the crime rate,
        // then refresh the stars so they show the new rate.
        Active_Gun.Crime_Running = true;
        Police_Spawner.Instance.Calling_PoliceStation();
        Active_Gun.Crime_Rate++;
        Police_Stars.Instance.Star_Display();
        CancelInvoke("Active_Police");
    }

    void RstartGame()
    {
        NextScene.Instance.GoTo_PlayArea();
        CancelInvoke("RstartGame");
    }

    /// <summary>
    /// Counts destroyed vehicles by name for the active challenges. Two ambulances, three buses or
    /// two limos complete challenges 3, 7 and 8 through equality checks. Police needs more than
    /// three, so the fourth kill completes 9. Each completion clears the active flag, stores -1
    /// under that challenge's key and calls Daily_Challenge.CheckAndStart with its number.
    /// </summary>
    void Hv_Chalng()
    {

        if (Task_List.Instance.active_3)
        {
            if (MyParent.name.Contains("Ambulance"))
            {
                Task_List.AmbulanceCnt++;
                // The equality check fires once; after that active_3 is cleared, so further
                // ambulances are not counted.
                if (Task_List.AmbulanceCnt == 2)
                {
                    Debug.Log("3_Done");
                    Task_List.Instance.active_3 = false;
                    PlayerPrefs.SetInt("3_F_M", -1);
                    Daily_Challenge.Instance.CheckAndStart(3);
                }
            }

        }
        if (Task_List.Instance.active_7)
        {
            if (MyParent.name.Contains("Bus"))
            {
                Task_List.BusCnt++;
                if (Task_List.BusCnt == 3)
                {
                    Debug.Log("7_Done");
                    Task_List.Instance.active_7 = false;
                    PlayerPrefs.SetInt("7_F_M", -1);
                    Daily_Challenge.Instance.CheckAndStart(7);
                }
            }

        }
        if (Task_List.Instance.active_8)
        {
            if (MyParent.name.Contains("Limo"))
            {
                Task_List.LimoCnt++;
                if (Task_List.LimoCnt == 2)
                {
                    Debug.Log("8_Done");
                    Task_List.Instance.active_8 = false;
                    PlayerPrefs.SetInt("8_F_M", -1);
                    Daily_Challenge.Instance.CheckAndStart(8);
                }
            }

        }
        if (Task_List.Instance.active_9)
        {
            if (MyParent.name.Contains("Police"))
            {
                Task_List.PoliceCnt++;
                if (Task_List.PoliceCnt > 3)
                {
                    Debug.Log("9_Done");
                    Task_List.Instance.active_9 = false;
                    PlayerPrefs.SetInt("9_F_M", -1);
                    Daily_Challenge.Instance.CheckAndStart(9);
                }
            }

        }
    }
}
