/*
 * Runs the pre-mission dialogue for ten mission slots and then hands off to Mission_Stuff to start
 * the chosen mission. MissionsChats finds the first true flag among Activating_Mission.M[1..10]
 * and reads that slot's saved stage from PlayerPrefs keys "M1" to "M10". It then calls one of
 * thirty dialogue methods. Each method reads the shared static WriteNxt: early steps start a
 * Write_Auto typewriter coroutine with one line of text, and the final step calls
 * Mission_Stuff.StartMission and sets WriteNxt back to 1. Code here only reads WriteNxt or resets
 * it to 1, so a conversation moves forward only if WriteNxt is raised between MissionsChats calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kept as a scene singleton behind Instance so other scripts can reach its scene references;
/// Open_DoorAnim, for one, activates Security_Lock through it.
/// </summary>
public class Missions_Chats : MonoBehaviour {

    /// <summary>
    /// Holds the line being shown; each dialogue step overwrites it before passing it to PlayText.
    /// </summary>
    string story;

    /// <summary>
    /// Holds the enumerator from the latest PlayText call. It is started on Write_Auto.Instance, so
    /// the coroutine lives with that object rather than with this one.
    /// </summary>
    System.Collections.IEnumerator coro;
    //----------------------------------------
    public GameObject PetRolOld;
    //----------------------------------------
    public GameObject Talk_M10;
    //----------------------------------------
    public static bool Can_Go;
    /// <summary>
    /// Dialogue step counter shared by every dialogue method: values 1 and 2 (and 3 in m12) pick a
    /// text line, and the next value starts the mission. Being static, it outlives scene reloads,
    /// which is why Start and CancelMission set it back to 1.
    /// </summary>
    public static int WriteNxt = 0;
    public static int Safe_Civic;
    //----------------------------------------
    // COMPUTER
    public GameObject Security_Lock;
    //----------------------------------------
    public GameObject AllContent;
    //------------------------------
    public Text K_M_Show;
    /// <summary>
    /// Coroutine that waits 10 seconds of scaled game time and then reactivates PetRolOld; while
    /// Time.timeScale is 0 the wait does not elapse.
    /// </summary>
    public IEnumerator ResetPetrol() {
        yield return new WaitForSeconds(10f);
        PetRolOld.SetActive(true);
        StopCoroutine("ResetPetrol");
    }
    //
    public void Citizen_Go() {
        // Accept path: restores normal time scale and raises the static Can_Go flag for other
        // scripts to poll.
        Time.timeScale = 1.0f;
        Can_Go = true;
        // Only the accept path re-enables this Cf_CanVsObj component; Citizen_Cant_Go leaves it as
        // it was.
        CanVas_OverLap.Instance.Cf_CanVsObj.enabled = true;
    }
    /// <summary>
    /// Decline path: also restores time scale 1, but clears Can_Go instead.
    /// </summary>
    public void Citizen_Cant_Go() {
        Time.timeScale = 1.0f;
        Can_Go = false;
    }
    //
    /// <CANCEL MISSION>
    public void CancelMission() {
        // Tells the active mission object that the player declined, before the flags are cleared,
        // and then marks the mission for restart.
        Get_PlayerCar.Instance.Active_Missn.NotInterested();
        Activating_Mission.RestartMission = true;
        // Clears M[0] through M[dataArray.Length - 1], so Activating_Mission.M needs at least as
        // many entries as Mission_Stuff.dataArray. With every slot flag false, MissionsChats then
        // picks no conversation.
        for ( int i = 0; i < Mission_Stuff.Instance.dataArray.Length; i++ ) {
            Activating_Mission.M[i] = false;
        }
        // Rewinds the dialogue so the next conversation starts at its first line.
        WriteNxt = 1;
    }
    /// <CHATS ON MISSIONS>
    public static Missions_Chats Instance {
        get {
            // Null until some Missions_Chats has run Awake.
            return instance;
        }
    }
    private static Missions_Chats instance;
    private void Awake() {
        // Keeps the first instance. A later duplicate destroys its whole GameObject, other
        // components included, and returns so that instance is not replaced.
        if ( instance != null && instance != this ) {
            Destroy(this.gameObject);
            return;
        } else {
            instance = this;
        }
    }
    private void Start() {
        // Static values survive scene reloads, so the step counter and Can_Go are reset each time
        // this behaviour starts.
        WriteNxt = 1;
        Can_Go = false;
    }
    /// <summary>
    /// Called once per dialogue step. Slots are tested in order 1 to 10, and only the first true
    /// one is used. For slot k, stage 0 leads to mission 2k-1, stage 1 to mission 2k and stage 2 to
    /// mission 20+k. Example: M[3] true with PlayerPrefs M3 = 2 calls m3_3, which on step 3 starts
    /// mission 23. A missing key reads as 0. A stage outside 0 to 2, or no true slot, shows
    /// nothing.
    /// </summary>
    public void MissionsChats() {
        // The continue button is hidden before every step, including the final one that starts the
        // mission.
        Write_Auto.instance.Show_ContBtn.SetActive(false);
        if ( Activating_Mission.M[1] ) {
            if ( PlayerPrefs.GetInt("M1") == 0 ) {
                m1();
            } else if ( PlayerPrefs.GetInt("M1") == 1 ) {
                m2();
            } else if ( PlayerPrefs.GetInt("M1") == 2 ) {
                m1_1();
            }
        } else if ( Activating_Mission.M[2] ) {
            if ( PlayerPrefs.GetInt("M2") == 0 ) {
                m3();
            } else if ( PlayerPrefs.GetInt("M2") == 1 ) {
                m4();
            } else if ( PlayerPrefs.GetInt("M2") == 2 ) {
                m2_2();
            }
        } else if ( Activating_Mission.M[3] ) {
            if ( PlayerPrefs.GetInt("M3") == 0 ) {
                m5();
            } else if ( PlayerPrefs.GetInt("M3") == 1 ) {
                m6();
            } else if ( PlayerPrefs.GetInt("M3") == 2 ) {
                m3_3();
            }
        } else if ( Activating_Mission.M[4] ) {
            if ( PlayerPrefs.GetInt("M4") == 0 ) {
                m7();
            } else if ( PlayerPrefs.GetInt("M4") == 1 ) {
                m8();
            } else if ( PlayerPrefs.GetInt("M4") == 2 ) {
                m4_4();
            }
        } else if ( Activating_Mission.M[5] ) {
            if ( PlayerPrefs.GetInt("M5") == 0 ) {
                m9();
            } else if ( PlayerPrefs.GetInt("M5") == 1 ) {
                m10();
            } else if ( PlayerPrefs.GetInt("M5") == 2 ) {
                m5_5();
            }
        } else if ( Activating_Mission.M[6] ) {
            if ( PlayerPrefs.GetInt("M6") == 0 ) {
                m11();
            } else if ( PlayerPrefs.GetInt("M6") == 1 ) {
                m12();
            } else if ( PlayerPrefs.GetInt("M6") == 2 ) {
                m6_6();
            }
        } else if ( Activating_Mission.M[7] ) {
            if ( PlayerPrefs.GetInt("M7") == 0 ) {
                m13();
            } else if ( PlayerPrefs.GetInt("M7") == 1 ) {
                m14();
            } else if ( PlayerPrefs.GetInt("M7") == 2 ) {
                m7_7();
            }
        } else if ( Activating_Mission.M[8] ) {
            if ( PlayerPrefs.GetInt("M8") == 0 ) {
                m15();
            } else if ( PlayerPrefs.GetInt("M8") == 1 ) {
                m16();
            } else if ( PlayerPrefs.GetInt("M8") == 2 ) {
                m8_8();
            }
        } else if ( Activating_Mission.M[9] ) {
            if ( PlayerPrefs.GetInt("M9") == 0 ) {
                m17();
            } else if ( PlayerPrefs.GetInt("M9") == 1 ) {
                m18();
            } else if ( PlayerPrefs.GetInt("M9") == 2 ) {
                m9_9();
            }
        } else if ( Activating_Mission.M[10] ) {
            if ( PlayerPrefs.GetInt("M10") == 0 ) {
                m19();
            } else if ( PlayerPrefs.GetInt("M10") == 1 ) {
                m20();
            } else if ( PlayerPrefs.GetInt("M10") == 2 ) {
                m10_10();
            }
        }
    }
    /// <summary>
    /// Slot 1, stage 0: steps 1 and 2 show a line each, step 3 starts mission 1, and any other
    /// WriteNxt value does nothing.
    /// </summary>
    void m1() {
        if ( WriteNxt == 1 ) {
            story = "Hello Harry ! I Have Work For You. Do You Want To Do ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if ( WriteNxt == 2 ) {
            story = "Ok ! So Get Food On 'GLIDER' For Me I Will Give You $1000.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if ( WriteNxt == 3 ) {
            Mission_Stuff.Instance.StartMission(1);
            // Rewound right after StartMission so that the next conversation, whichever method it
            // uses, begins at step 1.
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 1, stage 1: the same three-step pattern, ending in mission 2.
    /// </summary>
    void m2(  ) {
        if (WriteNxt == 1) {
            story = "Welcome Back ! I Need Your Help Harry.You Want to Work With Me ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 2) {
            story = "A Expensive Car is RightNow in 'RoyalHotel', And Only You Can Get It.Your Prize Will be Too Expensive If Work is Done.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(2);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 2, stage 0: two lines, then StartMission(3) on step 3.
    /// </summary>
    void m3() {
        if (WriteNxt == 1) {
            story = "Hey Harry ! Would You Like To Earn $2000 ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "Workers Are On Strike , So Can You Drop Container To 'Airport' Safely ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(3);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 2, stage 1: two lines, then mission 4 on step 3.
    /// </summary>
    void m4( ) {
        if (WriteNxt == 1) {
            story = "Harry ! My Tween Brother Get Injured , Could You Help Him ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "Get Any Ambulance And Take Him To 'City-Hospital' !";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(4);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 3, stage 0: steps 1 and 2 show text; with WriteNxt = 3 this calls StartMission(5) and
    /// resets the counter.
    /// </summary>
    void m5() {
        if (WriteNxt == 1) {
            story = "Harry ! You Know This City Have Two 'Petrol-Station' ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "Find On 'GLIDER' Which One Have Planned Bomb And Defuse It Before Blast !";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(5);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 3, stage 1: two lines, then mission 6.
    /// </summary>
    void m6() {
        if (WriteNxt == 1) {
            story = "Harry , You Did Excellent Work ! To Find Bomb. Must Say Thanks.But I Need Your Help Again. Can You?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "I Found Eye Witness Of Bomb Planner.Can You Take Him Here Safely ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(6);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 4, stage 0: two lines, then mission 7 on step 3.
    /// </summary>
    void m7() {
        if (WriteNxt == 1) {
            story = "Harry , Do You Remember me ? I Am Eye-Witness.My Sister is Kidnapped. Can You Save Her ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "I Want To Show One Clip For Your Hint. May I ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(7);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 4, stage 1: two lines, then mission 8.
    /// </summary>
    void m8() {
        if (WriteNxt == 1) {
            story = "Harry , I Want That Terrorist Who Had Kidnapped My Sister. I Will Give You $8000.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "They Are Now In 'Scope-Hide' Building. Go And Kil All Of Them.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(8);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 5, stage 0: two lines, then mission 9 on step 3.
    /// </summary>
    void m9() {
        if (WriteNxt == 1) {
            story = "Hello Harry ! I Have Big Deal.Can You Get 3 Limo Car Any Way ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "I Will Give You $1500 per Each.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(9);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 5, stage 1: two lines, then mission 10.
    /// </summary>
    void m10() {
        if (WriteNxt == 1) {
            story = "Harry , I Think You Are Smart Enough To Kill Terrorist Without Harm to Civilians. Right ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "I Have One Clip Of 'Airport'. I Hope You Can Understand that What to do.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(10);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 6, stage 0: two lines, then mission 11 on step 3.
    /// </summary>
    void m11() {
        if (WriteNxt == 1) {
            story = "You Are Now Trusted Guy Harry ! Would You Like To Earn More ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "Find Missing Car May Be Its Near By 'CITY-HOSPITAL' ! Remember This Image Of Car For Reference.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(11);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 6, stage 1 is the only conversation with three lines. Steps 1 to 3 show text and step 4
    /// starts mission 12, so here WriteNxt must reach 4 rather than 3.
    /// </summary>
    void m12() {
        if (WriteNxt == 1) {
            story = "Hey Harry ! I Have One Job For You. You Want to do it ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "At Garden Have Meeting and You Have To Secure them From Terrorrist. You Can Take My Sniper.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 3) {
            story = "But Take Care That No One Terrorist Can Enter In Garden During Meeting Time. OK ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 4) {
            // Step 4 rather than 3: with WriteNxt = 3 this method still only shows text.
            Mission_Stuff.Instance.StartMission(12);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 7, stage 0: two lines, then mission 13 on step 3.
    /// </summary>
    void m13() {
        if (WriteNxt == 1) {
            story = "Hello Harry ! I Want To Meet With My GirlFriend Can You Guide Me ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "Ok. So Identify This Location And Take Me Thier In Given Time.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(13);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 7, stage 1: two lines, then mission 14.
    /// </summary>
    void m14() {
        if (WriteNxt == 1) {
            story = "Harry. This is May Be Risk For You. But I Want It.Its Very Expensive CAR.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "You Have To Rob One Car For Me Which Is Launched Near By 'DockYard' ! Can You Do It For $5550 ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(14);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 8, stage 0: two lines, then mission 15 on step 3.
    /// </summary>
    void m15() {
        if (WriteNxt == 1) {
            story = "Hello Harry ! I Hope All Going Good. Actually I Think that You Are Money Lover. Right ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "Okay. So You Have to Drive This Truck And Picking Up All 'White' Containers And Drop To Ship In Given Time. Got It ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(15);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 8, stage 1: two lines, then mission 16.
    /// </summary>
    void m16() {
        if (WriteNxt == 1) {
            story = "Harry Its Very Dangerous Situation. One Terrorist Had Blast All Bridge So We Cant Go From One Side To Another With Bridge.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "We Had Set Barrier To Stop Vehicles. Can You Go That Side And Kill That Terrorist Before he Planned For Next Attack ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(16);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 9, stage 0: two lines, then mission 17 on step 3.
    /// </summary>
    void m17() {
        if (WriteNxt == 1) {
            story = "Hello Harry I Am Mr.Dixit. I Am Totally Lose If My Original Document Is Not Get On Time.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "I Will Never Forgot Your Favour And I Will Give You a Big Prize if You Take That Document From Terrorist !";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(17);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 9, stage 1: two lines, then mission 18.
    /// </summary>
    void m18() {
        if (WriteNxt == 1) {
            story = "Harry Thanks For Document But Now I Dont Want to Take Any Risk.I Want to Go Immediately Out From This State With Your Help.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "Actually My Car is In 'Dockyard' First You Take Car then Get Back Here To Drop Me in 'Airport' ! You Got It ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(18);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 10, stage 0: two lines, then mission 19 on step 3.
    /// </summary>
    void m19() {
        if (WriteNxt == 1) {
            story = "Harry That 3 Terrorist Are Near By 'PetrolPump'.Who Had Follow's MR.Dixit's Car.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "You Have Not Enough Time Go Fast & Kill All Of Them Mr.Dixit Will Give You $3000.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(19);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 10, stage 1: two lines, then mission 20, the last number reached by stages 0 and 1.
    /// </summary>
    void m20() {
        if (WriteNxt == 1) {
            story = "Harry Terrorist Are Gone Mad. Last Time You Had Blast 3 Cars On PetrolPump. They Want Revenge!";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }
        else if (WriteNxt == 2) {
            story = "All Terrorist are Covered Whole 'Police-Station' And Start Damaging.Do Something. Kill All Of Them Any How.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        }else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(20);
            WriteNxt = 1;
        }
    }
    //
    void m1_1() {
        // Slot 1, stage 2 (PlayerPrefs M1 = 2): two lines, then mission 21 on step 3, the first of
        // the 21 to 30 range used by stage-2 conversations.
        if (WriteNxt == 1) {
            story = "You Have To Reach To Target But You Can Drive Only 4 K.M.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "If You Succeed Then I Will Give You $2500";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(21);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 2, stage 2: two lines, then mission 22.
    /// </summary>
    void m2_2() {
        if (WriteNxt == 1) {
            story = "Hey Harry , Would You Like To Earn Money ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "Get 3 Monster-Truck i Will Give You $1200 per each.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(22);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 3, stage 2: two lines, then mission 23 on step 3.
    /// </summary>
    void m3_3() {
        if (WriteNxt == 1) {
            story = "I Will Give You $2500 If You Can Find 2 Sports Car In Given Time.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "May Be Its Near By Construction Area.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(23);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 4, stage 2: two lines, then mission 24.
    /// </summary>
    void m4_4() {
        if (WriteNxt == 1) {
            story = "Harry ! You have to Kill With Car To Terorist. Are You Ready ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "I Will Give You $1800 If You Success.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(24);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 5, stage 2: two lines, then mission 25 on step 3.
    /// </summary>
    void m5_5() {
        if (WriteNxt == 1) {
            story = "Hello Harry ! Would You Like To Get $2600 ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "So You Have To Delivered This Loader On Destination In Given Time.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(25);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 6, stage 2: two lines, then mission 26.
    /// </summary>
    void m6_6() {
        if (WriteNxt == 1) {
            story = "Harry Thanks To Come Here. I Need Your Help Urgently. Can You Help me ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "One Theif is Escape From Jail. Follow And Kill Him Before He Left.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(26);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 7, stage 2: two lines, then mission 27 on step 3.
    /// </summary>
    void m7_7() {
        if (WriteNxt == 1) {
            story = "Harry I Will Give You $1500 Can You Do My Work ?";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "PickUp My GirlFriend And Drop Here Safely In Car.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(27);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 8, stage 2: two lines, then mission 28.
    /// </summary>
    void m8_8() {
        if (WriteNxt == 1) {
            story = "Harry One Document is Very Important Can You Take It For Me.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "I Will Give You $2800 If You Get In Given Time.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(28);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 9, stage 2: two lines, then mission 29 on step 3.
    /// </summary>
    void m9_9() {
        if (WriteNxt == 1) {
            story = "Hello Harry ! I Know Your Work is Too Good. This Offer is For $3600";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "You Have To Kill Terrorist Who Are Hiding in Airport. Find And Kill All Of Them.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(29);
            WriteNxt = 1;
        }
    }
    /// <summary>
    /// Slot 10, stage 2: two lines, then mission 30, the highest mission number started here.
    /// </summary>
    void m10_10() {
        if (WriteNxt == 1) {
            story = "Hii Harry ! Can You Get 2 Bus For Me.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 2) {
            story = "I Will Give You $2550 Per Each.";
            coro = Write_Auto.Instance.PlayText(story);
            Write_Auto.Instance.StartCoroutine(coro);
        } else if (WriteNxt == 3) {
            Mission_Stuff.Instance.StartMission(30);
            WriteNxt = 1;
        }
    }
}
