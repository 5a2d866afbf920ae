/*
 * Mission path node. Inspector flags pick how it behaves: point the direction arrow at it, chain
 * on to the next node, turn to face a target, or, as the last node, finish a mission stage when a
 * matching vehicle or the player arrives. The stage handler is chosen by the first true
 * Activating_Mission.M entry and that mission's saved stage value ("M1" through "M10"). Each
 * handler checks the collider's name, then calls OnCompleted with a dataArray reward and IncLevel
 * with the mission number. Some handlers wait for several deliveries or a delay before completing.
 */
using UnityEngine;

public class Spawn_Objects : MonoBehaviour
{
    /// <summary>
    /// Independent switches: one node can set several, and each set switch runs its own block in
    /// OnTriggerEnter.
    /// </summary>
    public bool Targeting, Spawn_Next, LastNode, Alarm, LookAt, DontParented;
    public GameObject NextEle;
    /// <summary>
    /// Another node that m2 disables when the Ferrari arrives.
    /// </summary>
    public Spawn_Objects SO_Car2;
    /// <summary>
    /// Components that m2 enables when the Ferrari arrives.
    /// </summary>
    public Despawn_Range_out[] Des_RO_Enable;
    public M6_Video MyVideo;
    public bool Active_Des_cs;
    public GameObject Mis_7;
    /// <summary>
    /// Per-mission extras checked in OnEnable and OnTriggerEnter; each matches its own vehicle name
    /// or layer.
    /// </summary>
    public bool Mis_4, Mis_6, Mis_12, Mis_13, Mis_18, Mis_7_7, mis_7_allowed;

    /// <summary>
    /// Delivery counts for stages that need several vehicles: three limos, three monster trucks,
    /// two sports cars and two buses.
    /// </summary>
    private int LimoCnt;
    private int Monster;
    private int SportsCnt;
    private int Bus;

    private void OnEnable()
    {
        if (Mis_13)
        {
            // Turns on the shadow character of the statically held mission man, then clears that
            // reference.
            Mission_Spawn.Spawnable_MissionMan.GetComponent<ShadowCharacter>().enabled = true;
            Mission_Spawn.Spawnable_MissionMan = null;
        }

        if (Targeting)
        {
            Show_Dir.Instance.StartLooking(this.transform);
        }

        if (DontParented)
        {
            // Setting parent to null keeps the node's world position while detaching it from the
            // parent's movement.
            transform.parent = null;
        }
        
        // Every delivery counter resets on enable, so a replayed stage counts from 0.
        LimoCnt = 0;
        Monster = 0;
        SportsCnt = 0;
        Bus = 0;
    }

    private void OnDisable()
    {
        if (Active_Des_cs)
        {
            // Hands the object over to its Despawn_Range_out component once this node is disabled.
            GetComponent<Despawn_Range_out>().enabled = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (LookAt)
        {
            // The node turns to face its target every frame and destroys itself once that target
            // is gone, since Unity treats destroyed objects as null.
            if (NextEle != null)
            {
                transform.LookAt(NextEle.transform);
            }
            else
            {
                Destroy(this.gameObject);
            }
        }

        if (!Mission_Stuff.misn_running)
        {
            // This is queued every frame while no mission runs. The first call, 2 seconds later,
            // disables the node and cancels the rest.
            this.Invoke("AfterTime", 2.0f);
        }
    }

    void AfterTime()
    {
        enabled = false;
        this.CancelInvoke("AfterTime");
    }

    // Change Looking Object
    public void ChngeLookingObj(GameObject obj)
    {
        NextEle = obj;
    }

    // OnTriggerEnter
    private void OnTriggerEnter(Collider col)
    {
        // Trigger messages also reach disabled components, so this check keeps a disabled node,
        // such as SO_Car2 after m2, from reacting.
        if ((this.enabled == true) && (col.CompareTag("Player")))
        {
            if (Spawn_Next)
            {
                NextEle.SetActive(true);
                // Deactivating the object doesn't stop this method; the blocks below still run for
                // this same entry.
                this.gameObject.SetActive(false);
            }

            // Only the first true mission flag, checked from 1 to 10, is handled. For example,
            // with M[3] true and "M3" equal to 1, m6 runs and completes only if the car was
            // already renamed "Witness_Car". Stage values with no branch, such as "M4" equal to 1,
            // do nothing.
            if (LastNode)
            {
                if (Activating_Mission.M[1])
                {
                    if (PlayerPrefs.GetInt("M1") == 0)
                    {
                        m1();
                    }
                    else if (PlayerPrefs.GetInt("M1") == 1)
                    {
                        m2(col);
                    } else if (PlayerPrefs.GetInt("M1") == 2)
                    {
                        m1_1(col);
                    }
                }
                else if (Activating_Mission.M[2])
                {
                    if (PlayerPrefs.GetInt("M2") == 0)
                    {
                        m3(col);
                    }
                    else if (PlayerPrefs.GetInt("M2") == 1)
                    {
                        m4(col);
                    }
                    else if (PlayerPrefs.GetInt("M2") == 2)
                    {
                        m2_2(col);
                    }
                }
                else if (Activating_Mission.M[3])
                {
                    if (PlayerPrefs.GetInt("M3") == 0)
                    {
                        m5();
                    }
                    else if (PlayerPrefs.GetInt("M3") == 1)
                    {
                        m6(col);
                    }
                    else if (PlayerPrefs.GetInt("M3") == 2)
                    {
                        m3_3(col);
                    }
                }
                else if (Activating_Mission.M[4])
                {
                    if (PlayerPrefs.GetInt("M4") == 0)
                    {
                        m7();
                    }
                }
                else if (Activating_Mission.M[5])
                {
                    if (PlayerPrefs.GetInt("M5") == 0)
                    {
                        m9(col);
                    }
                    else if (PlayerPrefs.GetInt("M5") == 2)
                    {
                        m5_5(col);
                    }
                }
                else if(Activating_Mission.M[6])
                {
                    if (PlayerPrefs.GetInt("M6") == 0)
                    {
                        m11(col);
                    }
                }
                else if (Activating_Mission.M[7])
                {
                    if (PlayerPrefs.GetInt("M7") == 1)
                    {
                        m14(col);
                    }
                    else if (PlayerPrefs.GetInt("M7") == 2)
                    {
                        m7_7(col);
                    }
                }
                else if (Activating_Mission.M[8])
                {
                    if(PlayerPrefs.GetInt("M8") == 2)
                    {
                        m8_8(col);
                    }
                }
                else if(Activating_Mission.M[9])
                {
                    if(PlayerPrefs.GetInt("M9") == 0)
                    {
                        m17();
                    } else if(PlayerPrefs.GetInt("M9") == 1)
                    {
                        m18(col);
                    }
                }
                else if(Activating_Mission.M[10])
                {
                    if(PlayerPrefs.GetInt("M10") == 2)
                    {
                        m10_10(col);
                    }
                }
            }




            if (Alarm)
            {
                NextEle.SetActive(true);
            }

            // For Mission 4
            if ((Mis_4) && (col.name.Contains("Ambulance")))
            {
                NextEle.SetActive(true);
                col.GetComponent<Rigidbody>().velocity = Vector3.zero;
                col.gameObject.name = "Ambulance_Injured";

            }

            // For Mission 6
            if ((Mis_6) && (col.gameObject.layer == 10))
            {
                NextEle.SetActive(true);
                this.gameObject.SetActive(false);
                MyVideo.enabled = true;
                col.GetComponent<Rigidbody>().velocity = Vector3.zero;
                col.gameObject.name = "Witness_Car";
                
            }

            // For Mission 12
            if(Mis_12) {

                // Every entry queues another call, and strtMi12 cancels whatever calls are still
                // pending when it runs.
                this.Invoke("strtMi12", 1.5f);
            }

            // For Mission 18
            if((Mis_18) && (col.name.Equals("ConstructorCar")))
            {
                // Stopping the car here pairs with m18, which completes mission 9 stage 1 five
                // seconds after the same arrival.
                col.GetComponent<Rigidbody>().velocity = Vector3.zero;
            }

            // Mission 7.7
            if((Mis_7_7) && (col.name.Equals("RedFerrari")))
            {
                col.GetComponent<Rigidbody>().velocity = Vector3.zero;
                NextEle.SetActive(true);
            }
        }
    }

    void m1()
    {
        // The reward index follows one pattern: mK reads dataArray[K - 1], and mN_N reads
        // dataArray[19 + N]; for example, m3_3 reads dataArray[22]. IncLevel always gets the
        // mission number.
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[0].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(1);
        this.gameObject.SetActive(false);
    }

    void m2(Collider col)
    {
        if (col.name.Equals("Ferrari"))
        {
            // Disabling the other node also blocks its trigger handling because of the enabled
            // check in OnTriggerEnter.
            SO_Car2.enabled = false;

            for (int i = 0; i < Des_RO_Enable.Length; i++)
            {
                Des_RO_Enable[i].enabled = true;
            }

            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[1].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(1);
            this.gameObject.SetActive(false);
        }
    }

    void m3(Collider col)
    {
        if (col.name.Equals("Loader"))
        {
            // The player car is released before the delivered vehicle is destroyed; the same order
            // is used in every handler that destroys one.
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[2].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(2);
            this.gameObject.SetActive(false);
        }
    }

    void m4(Collider col)
    {
        if (col.name.Equals("Ambulance_Injured"))
        {
            // Hides the direction marker on the delivered ambulance before completing.
            col.GetComponentInChildren<Car_Dir>().GetComponent<MeshRenderer>().enabled = false;
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[3].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(2);
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike m1 and m17, this node stays active after completing.
    /// </summary>
    void m5()
    {
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[4].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(3);

    }

    void m6(Collider col)
    {
        if (col.name.Equals("Witness_Car"))
        {
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[5].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(3);

        }
    }

    void m7()
    {
        Mis_7.SetActive(false);
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[6].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(4);

    }

    void m9(Collider col)
    {
        // Matches any name containing "Limo". Completion happens only on the third delivery, since
        // LimoCnt goes 1, 2, 3 and OnEnable resets it.
        if (col.name.Contains("Limo"))
        {
            LimoCnt++;
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);

            if (LimoCnt == 3)
            {
                Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[8].Reward_Amnt);
                Mission_Stuff.Instance.IncLevel(5);
            }
        }

    }

    void m10()
    {

    }

    void m11(Collider col)
    {
        if (col.name.Equals("MissingCar"))
        {
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[10].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(6);
        }
    }

    void m12()
    {

    }

    void m13()
    {

    }

    void m14(Collider col)
    {
        if (col.name.Equals("RobCar"))
        {
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[13].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(7);
        }
    }

    void m15()
    {

    }

    void m16()
    {

    }
    
    void m17()
    {
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[16].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(9);
        this.gameObject.SetActive(false);
    }

    void m18(Collider col)
    {
        if (col.name.Equals("ConstructorCar"))
        {

            // A second arrival within 5 seconds queues a second call; Completed_18 cancels it when
            // the first call runs.
            this.Invoke("Completed_18", 5.0f);
        }
    }

    void m19()
    {

    }

    void m20()
    {

    }

    void m1_1(Collider col)
    {
        if (col.name.Equals("Limited"))
        {
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[20].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(1);
        }
    }

    void m2_2(Collider col)
    {
        // Three "Monster" deliveries are needed, counted in the same way as the limos in m9.
        if (col.name.Contains("Monster"))
        {
            Monster++;
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);
            if (Monster == 3)
            {
                Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[21].Reward_Amnt);
                Mission_Stuff.Instance.IncLevel(2);
            }
        }
    }

    void m3_3(Collider col)
    {
        // Either car counts toward the two needed. "Ferrari" also completes m2, but that handler
        // runs on a different stage value.
        if (col.name.Equals("Ferrari") || col.name.Equals("Ginni"))
        {
            SportsCnt++;
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);
            if (SportsCnt == 2)
            {
                Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[22].Reward_Amnt);
                Mission_Stuff.Instance.IncLevel(3);
            }
        }
    }

    void m4_4()
    {

    }

    void m5_5(Collider col)
    {
        if (col.name.Equals("WoodLdr"))
        {
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);

            // Completion comes 2 seconds after the loader is destroyed, through WaitForSecMi_5_5.
            this.Invoke("WaitForSecMi_5_5", 2.0f);
        }
    }

    void m6_6()
    {

    }

    void m7_7(Collider col)
    {
        if (col.name.Equals("RedFerrari"))
        {
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[26].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(7);
        }
    }

    void m8_8(Collider col)
    {
        // This always holds, because OnTriggerEnter only gets here for "Player"-tagged colliders.
        if (col.CompareTag("Player"))
        {
            // Destroy takes effect at the end of the frame, so the completion calls below still
            // run.
            Destroy(this.gameObject);
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[27].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(8);
        }
    }

    void m9_9()
    {

    }

    void m10_10(Collider col)
    {
        // Two "Bus" deliveries are needed, and each bus is destroyed as it arrives.
        if (col.name.Contains("Bus"))
        {
            Bus++;
            Get_PlayerCar.Instance.Deactive_PlayerCar();
            Destroy(col.gameObject);
            if (Bus == 2)
            {
                Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[29].Reward_Amnt);
                Mission_Stuff.Instance.IncLevel(10);
            }
        }
    }

    void Completed_18()
    {
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[17].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(9);
        this.CancelInvoke("Completed_18");
    }

    void WaitForSecMi_5_5()
    {
        Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[24].Reward_Amnt);
        Mission_Stuff.Instance.IncLevel(5);
        this.CancelInvoke("WaitForSecMi_5_5");
    }

    void strtMi12()
    {
        // Sets up the next mission 12 scene: stops the mission timer, moves the player to a fixed
        // local position, freezes its rigidbody and forces aiming.
        Mission_Stuff.Instance.TimerOff();

        Get_PlayerCar.Instance.MainPlayer.transform.localPosition = new Vector3(119.12f, 16.54f, 249.53f);

        Get_PlayerCar.Instance.Player_Arrow.gameObject.SetActive(false);

        Fall_Down.Instance.MyRigidBdy.isKinematic = true;
        Get_PlayerCar.Instance.SetProjectile();

        Fall_Down.Instance.MyRgdc.AlwaysAim = true;

        for(int i = 0;i < Fall_Down.Instance.MI12_Stuffs.Length; i++)
        {
            // Hides every object in MI12_Stuffs before the next node is activated.
            Fall_Down.Instance.MI12_Stuffs[i].SetActive(false);
        }

        NextEle.SetActive(true);
        this.gameObject.SetActive(false);
        this.CancelInvoke("strtMi12");
    }
}
