/*
 * Holds the player's stamina in a UI slider: a repeating timer refills it and Dec_Stamina drains
 * it. Inc_Stamina runs every 0.2 seconds after a one-second delay and adds 2 × IncSpeed per tick,
 * so IncSpeed 1.5 refills 15 points a second. Neither direction does anything while the player
 * object is inactive or health is below 10.
 */
using UnityEngine;
using UnityEngine.UI;
using Opsive.ThirdPersonController;

public class Player_Stamina : MonoBehaviour {

    public GameObject MainPlayer;
    public CharacterHealth MainPlayerHlth;
    public Slider Stamina_Slider;
    public float IncSpeed;
    public static float DecAmnt;
    public static float CurStamina;
    /// <summary>
    /// Gate for refilling. Start and Dec_Stamina clear it and nothing in this class sets it, so
    /// refill stays off until it is set true from outside.
    /// </summary>
    public static bool DecStamina = true;

    private static Player_Stamina instance;

    public static Player_Stamina Instance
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
        DecStamina = false;
        IncSpeed = PlayerPrefs.GetFloat("StaminaIncSpeed");
        InvokeRepeating("Inc_Stamina", 1f, 0.2f);
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors the slider into a static every frame, so the value can be read without the
        // instance.
        CurStamina = Stamina_Slider.value;
    }
    void Inc_Stamina()
    {
        if (MainPlayer.activeInHierarchy && MainPlayerHlth.CurrentHealth >= 10)
        {
            if (Stamina_Slider.value < 100 && DecStamina)
            {
                Stamina_Slider.value += 2 * IncSpeed;
            }
        }
    }

    public void Dec_Stamina(float decNow)
    {
        if (MainPlayer.activeInHierarchy && MainPlayerHlth.CurrentHealth >= 10)
        {
            if (Stamina_Slider.value >= -1f)
            {
                // Subtracts 2 × decNow per call; the check above only needs the value to be at
                // least -1 beforehand.
                Stamina_Slider.value -= 2 * decNow;
                DecStamina = false;
            }

            // Opens the stamina offer once, because the flag is set to -1 right after.
            if(Stamina_Slider.value <= 5f && Ads_Display.Stamina == 0)
            {
                Ads_Display.Instance.Open_Stamina_Gainer();
                Ads_Display.Stamina = -1;
            }
            CancelInvoke("Dec_Stamina");
        }
    }
}
