/*
 * Starts a mission when this object's collider enters a trigger tagged M1 to M10. It marks that
 * mission in the static array M, hides the HUD canvases and opens the Before_Talks panel with its
 * chat. After one start, the static RestartMission flag blocks further starts until something sets
 * it true again. Start also clears the saved mission progress on the first run.
 */
using UnityEngine;

public class Activating_Mission : MonoBehaviour
{
    public GameObject Before_Talks;
    public Missions_Chats CallingChats;
    public static bool RestartMission = false;
    /// <summary>
    /// Indexed by mission number, so a trigger tagged Mn sets M[n]. Awake sizes it from
    /// Mission_Stuff's dataArray, so Mission_Stuff.Instance must already be set when this Awake
    /// runs.
    /// </summary>
    public static bool[] M;

    private void Awake()
    {
        M = new bool[Mission_Stuff.Instance.dataArray.Length];
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < Mission_Stuff.Instance.dataArray.Length; i++)
        {
            M[i] = false;
        }
        RestartMission = true;
        // PlayerPrefs.GetInt returns 0 for a missing key, so this block runs only on the first
        // launch. Storing -1 afterwards stops it from wiping the saved mission keys and
        // LevelSkills again.
        if (PlayerPrefs.GetInt("DummyMission") == 0)
        {
            for (int i = 0; i < Mission_Stuff.Instance.dataArray.Length; i++)
            {
                // Keys built as "M" + i are the same ones OnTriggerEnter reads; for example, i = 3
                // gives "M3".
                PlayerPrefs.SetInt("M" + i, 0);
            }
            PlayerPrefs.SetInt("LevelSkills", 0);
            PlayerPrefs.SetInt("DummyMission", -1);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // Each branch needs the saved value for its mission to be 2 or lower; for example, "M5"
        // stored as 3 leaves the M5 trigger ignored. A successful start clears RestartMission, so
        // later triggers do nothing while it stays false.
        if (RestartMission)
        {
            if (col.CompareTag("M1"))
            {
                if (PlayerPrefs.GetInt("M1") <= 2)
                {
                    M[1] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M2"))
            {
                if (PlayerPrefs.GetInt("M2") <= 2)
                {
                    M[2] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M3"))
            {
                if (PlayerPrefs.GetInt("M3") <= 2)
                {
                    M[3] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M4"))
            {
                if (PlayerPrefs.GetInt("M4") <= 2)
                {
                    M[4] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M5"))
            {
                if (PlayerPrefs.GetInt("M5") <= 2)
                {
                    M[5] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M6"))
            {
                if (PlayerPrefs.GetInt("M6") <= 2)
                {
                    M[6] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M7"))
            {
                if (PlayerPrefs.GetInt("M7") <= 2)
                {
                    // Mission 7 is the only one that removes its trigger object as it starts.
                    Destroy(col.gameObject);
                    M[7] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M8"))
            {
                if (PlayerPrefs.GetInt("M8") <= 2)
                {
                    M[8] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M9"))
            {
                if (PlayerPrefs.GetInt("M9") <= 2)
                {
                    M[9] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
            else if (col.CompareTag("M10"))
            {
                if (PlayerPrefs.GetInt("M10") <= 2)
                {
                    M[10] = true;
                    Calling_Strt();
                    RestartMission = false;
                }
            }
        }

    }

    /// <summary>
    /// Hides both HUD canvases before showing the mission panel; NotInterested is the call that
    /// brings them back.
    /// </summary>
    void Calling_Strt()
    {
        CanVas_OverLap.Instance.Cf_CanVsObj.enabled = false;
        Get_PlayerCar.Instance.MainCanvas.SetActive(false);
        SetMission_Statictics();
    }

    /// <summary>
    /// Undoes only Calling_Strt's UI changes; M and RestartMission keep the values the trigger gave
    /// them.
    /// </summary>
    public void NotInterested()
    {
        Before_Talks.SetActive(false);
        CanVas_OverLap.Instance.Cf_CanVsObj.enabled = true;
        Get_PlayerCar.Instance.MainCanvas.SetActive(true);
    }

    void SetMission_Statictics()
    {
        Before_Talks.SetActive(true);
        CallingChats.MissionsChats();
    }

}
