/*
 * Pauses the game to offer rewards for stamina, health, car health, time, money and a free gun,
 * and resumes it when a rewarded video completes. One scene instance is kept in a static field.
 * The counters and flags are static, so other scripts such as Car_Health read and set them
 * directly. Videos are requested through GoogleMobileAdsDemoScript, and Video_View_Completed takes
 * a number from 1 to 6 that picks which panel to hide.
 */
using UnityEngine;
using UnityEngine.AI;

public class Ads_Display : MonoBehaviour
{
    public static int Stamina = 0;
    public Animation WeaponMoneyInc;
    public GameObject Stamina_Gain;
    public GameObject Health_Gain;
    public GameObject CarHealth_Gain;
    public GameObject Time_Gain;
    public GameObject Money_Gainer;
    public GameObject GunScreen;
    public static int Health;
    public static int Car_Health;
    public static int Time_Add;
    public static int Inc_Extra_Money;
    public static int Free_Gun;
    public static int Stamina_Cnt;
    public static int Health_Cnt;
    public static int Car_Health_Cnt;
    private static Ads_Display instance;

    public static Ads_Display Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        // A later copy destroys its whole GameObject, so the first one to wake stays as Instance.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
        }
    }

    // Use this for initialization
    void Start()
    {
        Stamina = 0;
        Health = 0;
        Car_Health = 0;
        Time_Add = 2;
        Free_Gun = 0;
    }

    public void Open_Stamina_Gainer()
    {
        // The panel opens only while the count is at most 5, so counts 0 through 5 all pass; the
        // count is not changed here.
        if (Stamina_Cnt <= 5)
        {
            Stamina_Gain.SetActive(true);
            // A timeScale of 0 freezes physics and scaled time until Video_View_Completed sets it
            // back to 1.
            Time.timeScale = 0;
        }
    }

    public void Open_Health_Gainer()
    {
        if (Health_Cnt <= 5)
        {
            Health_Gain.SetActive(true);
            Time.timeScale = 0;
        }
    }

    public void Open_CarHealth_Gainer()
    {
        if (Car_Health_Cnt <= 5)
        {
            CarHealth_Gain.SetActive(true);
            Time.timeScale = 0;
        }
    }

    public void Add_Time()
    {
        Time_Gain.SetActive(true);
        Time.timeScale = 0;
    }

    public void Show_Video()
    {
        GoogleMobileAdsDemoScript.Instance.Show_R();
    }

    public void Show_Video_MoneyInc()
    {
        // A -1 marks the money reward as the one requested before the shared video call is made.
        Inc_Extra_Money = -1;
        GoogleMobileAdsDemoScript.Instance.Show_R();
    }

    public void Show_FreeGun()
    {
        Free_Gun = -1;
        GoogleMobileAdsDemoScript.Instance.Show_R();
    }

    public void Video_View_Completed(int no)
    {
        WeaponMoneyInc.CrossFade("Blinks");
        Time.timeScale = 1;
        if (no == 1)
            Stamina_Gain.SetActive(false);
        if (no == 2)
            Health_Gain.SetActive(false);
        if (no == 3)
            CarHealth_Gain.SetActive(false);
        if (no == 4)
            Time_Gain.SetActive(false);
        if (no == 5)
            Money_Gainer.SetActive(false);
        if (no == 6)
            GunScreen.SetActive(false);
        // Invoke counts 800 seconds of scaled time, so the one-shot flags stay set that long after
        // play resumes. Car_Health sets Car_Health to -1 after opening its panel, which keeps the
        // offer closed until this reset.
        Invoke("ResetStamina_View", 800);
    }

    void ResetStamina_View()
    {
        Stamina = 0;
        Health = 0;
        Car_Health = 0;
        Time_Add = 2;
        // This also drops any other reset still queued by earlier completions.
        CancelInvoke("ResetStamina_View");
    }
}
