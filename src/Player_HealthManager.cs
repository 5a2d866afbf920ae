/*
 * Keeps the player's health in step with saved upgrades, regenerates it, applies hazard damage and
 * handles death. Start loads current health from ExtraHlth and the regeneration rate from
 * HlthRegenSpeed, which Update re-reads every frame. The first time health reaches zero, it plays
 * a sound, shows the wasted alert after one second (which freezes time), and restarts the play
 * area after 1.5 real seconds. Health at 15 or below also opens a health offer once, guarded by
 * the Ads_Display.Health flag.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Opsive.ThirdPersonController;

public class Player_HealthManager : MonoBehaviour
{
    public CharacterHealth Player_Hlth;
    public Slider Hlth_Slider;
    public Slider Player_HlthSlider;
    /// <summary>
    /// Static, so it survives scene loads; Start clears it. It stops the death sequence from
    /// repeating every frame.
    /// </summary>
    public static bool Player_Kill = false;
    int Regen_Speed;
    public GameObject YouWasted_Alert;

    private static Player_HealthManager instance;

    public static Player_HealthManager Instance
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
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        Player_Kill = false;
        Regen_Speed = PlayerPrefs.GetInt("HlthRegenSpeed");
        Player_Hlth.m_CurrentHealth = PlayerPrefs.GetInt("ExtraHlth");
        SetExtraHlthImmediat();
    }

    // Update is called once per frame
    void Update()
    {
        if (Regen_Speed != PlayerPrefs.GetInt("HlthRegenSpeed"))
        {
            Regen_Speed = PlayerPrefs.GetInt("HlthRegenSpeed");
        }
        
        // Regeneration covers health from 5 to 100 inclusive. Health above 100, or strictly
        // between 0 and 5, gets none, and only zero or below counts as death.
        if (Player_Hlth.CurrentHealth <= 100 && Player_Hlth.CurrentHealth >= 5)
        {
            Player_HealthRegeneration();
        }
        else if (Player_Hlth.CurrentHealth <= 0 && !Player_Kill)
        {
            Debug.Log("Wasted");
            Player_Kill = true;
            Extra_Sounds.Instance.PlayerKill_Sound();
            Invoke("AlertDisplay", 1);
            // The alert stops scaled time, so the restart waits in real time.
            StartCoroutine(RestartGame_Realtime(1.5f));
        }

        if(Player_Hlth.CurrentHealth <= 15 && Ads_Display.Health == 0)
        {
            // Setting the flag to -1 keeps the offer from reopening every frame while health stays
            // low.
            Ads_Display.Instance.Open_Health_Gainer();
            Ads_Display.Health = -1;
        }
    }

    public void Player_HealthRegeneration()
    {
        // Scaled by frame time, so Regen_Speed is health per second; for example, a rate of 4 adds
        // 2 over half a second.
        Player_Hlth.m_CurrentHealth += Time.deltaTime * Regen_Speed;
        Player_HlthSlider.value = Player_Hlth.CurrentHealth;
    }

    public void Player_Dmge(int amnt)
    {
        // Also scaled by frame time, so amnt is damage per second when this is called every frame.
        // At 5 or below, a 100-point Damage call finishes the player.
        Player_Hlth.m_CurrentHealth -= Time.deltaTime * amnt;
        Player_HlthSlider.value = Player_Hlth.CurrentHealth;
        if(Player_Hlth.m_CurrentHealth <= 5)
        {
            Player_Hlth.Damage(100, Vector3.zero, Vector3.zero);
        }
    }

    public float Player_CurrentHealth()
    {
        return Player_Hlth.CurrentHealth;
    }

    void OnCollisionEnter(Collision cols)
    {
        if(cols.gameObject.CompareTag("Police"))
        {
            Player_Hlth.Damage(10, Vector3.zero, Vector3.zero);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("BigBlast"))
        {
            Player_Hlth.Damage(70, Vector3.zero, Vector3.zero);
        }
    }

    public void RestartGame()
    {
        NextScene.Instance.GoTo_PlayArea();
        CancelInvoke("RestartGame");
    }

    IEnumerator RestartGame_Realtime(float sec)
    {
        yield return new WaitForSecondsRealtime(sec);
        RestartGame();
    }

    public void AlertDisplay()
    {
        CanVas_OverLap.Instance.Close_ExtraCnVs();
        YouWasted_Alert.SetActive(true);
        // Freezing time stops scaled timers; RestartGame waits in real time.
        Time.timeScale = 0;
        CancelInvoke("AlertDisplay");
    }

    public void SetExtraHlthImmediat()
    {
        if(Player_Hlth.m_CurrentHealth != PlayerPrefs.GetInt("ExtraHlth"))
        {
            Player_Hlth.m_CurrentHealth = PlayerPrefs.GetInt("ExtraHlth");
        }
    }
}
