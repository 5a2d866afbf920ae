using UnityEngine;

/// <summary>
/// The ten daily challenges, saved under "0_F_M".."9_F_M" (-1 done), today's four under "TodaysChlnge_F0".."F3", their
/// texts, and which of them the checks in play still count today.
/// </summary>
public class Task_List : MonoBehaviour
{
    public bool active_0, active_1, active_2, active_3, active_4;
    public bool active_5, active_6, active_7, active_8, active_9;
    /// <summary>
    /// Static, so counts survive a restart of the play area.
    /// </summary>
    public static int AmbulanceCnt, BusCnt, LimoCnt, PoliceCnt;
    private static Task_List instance;

    public static Task_List Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
    }

    void Start()
    {
        // Delayed so Daily_Challenge.Start has drawn a new day's challenges first.
        Invoke("Set_Active", 0.5f);
    }

    /// <summary>
    /// A challenge is counted while it is one of today's four and not done yet.
    /// </summary>
    void Set_Active()
    {
        bool[] today = new bool[10];
        for (int i = 0; i < 4; i++)
        {
            today[PlayerPrefs.GetInt("TodaysChlnge_F" + i)] = true;
        }
        active_0 = today[0] && PlayerPrefs.GetInt("0_F_M") != -1;
        active_1 = today[1] && PlayerPrefs.GetInt("1_F_M") != -1;
        active_2 = today[2] && PlayerPrefs.GetInt("2_F_M") != -1;
        active_3 = today[3] && PlayerPrefs.GetInt("3_F_M") != -1;
        active_4 = today[4] && PlayerPrefs.GetInt("4_F_M") != -1;
        active_5 = today[5] && PlayerPrefs.GetInt("5_F_M") != -1;
        active_6 = today[6] && PlayerPrefs.GetInt("6_F_M") != -1;
        active_7 = today[7] && PlayerPrefs.GetInt("7_F_M") != -1;
        active_8 = today[8] && PlayerPrefs.GetInt("8_F_M") != -1;
        active_9 = today[9] && PlayerPrefs.GetInt("9_F_M") != -1;
        CancelInvoke("Set_Active");
    }

    /// <summary>
    /// The text is also the challenge's localization term; an unknown key gives an empty text.
    /// </summary>
    public string Get_New_Task(string key)
    {
        switch (key)
        {
            case "0_F_M": return "Knock Down 5 Citizens With Fist";
            case "1_F_M": return "Shoot 5 Citizens";
            case "2_F_M": return "Kick 3 Citizens";
            case "3_F_M": return "Destroy 2 Ambulances";
            case "4_F_M": return "Travel By Rope For 60 Seconds Non-Stop";
            case "5_F_M": return "Take 3 Cars";
            case "6_F_M": return "Long Jump For 50 Seconds";
            case "7_F_M": return "Destroy 3 Buses";
            case "8_F_M": return "Destroy 2 Limos";
            case "9_F_M": return "Destroy 4 Police Cars";
        }
        return "";
    }
}
