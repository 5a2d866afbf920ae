using UnityEngine;

/// <summary>
/// The play area's shared sound source, the pop-up sound and the player's death sound.
/// </summary>
public class Extra_Sounds : MonoBehaviour
{
    public AudioSource FromRunning_PlayArea;
    public AudioClip PopUp_Clip;
    public AudioClip PlayerKill_Clip;
    /// <summary>
    /// Set true to play the pop-up sound once; cleared when it plays.
    /// </summary>
    public static bool PopUping;
    private static Extra_Sounds instance;

    public static Extra_Sounds Instance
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
        PopUping = false;
    }

    void Update()
    {
        if (PopUping)
        {
            FromRunning_PlayArea.PlayOneShot(PopUp_Clip);
            PopUping = false;
        }
    }

    public void PlayerKill_Sound()
    {
        FromRunning_PlayArea.PlayOneShot(PlayerKill_Clip);
    }
}
