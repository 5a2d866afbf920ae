/*
 * Charges the player's stamina each frame for jumps, power kicks and two character abilities
 * (indexes 5 and 7), and deals damage when ability 5 runs without stamina. It also times ability 5
 * for daily challenge 6.
 */
using UnityEngine;

public class Dec_Stamina : MonoBehaviour
{
    public Opsive.ThirdPersonController.RigidbodyCharacterController MyRgdc;
    public Fall_Down FlDown;
    public GameObject RopeThrowBtn, JumpBtn, KickBtn;

    /// <summary>
    /// Shared by the ability 5 and ability 7 blocks, so the two interact within a single Update.
    /// </summary>
    bool Roping = true;

    /// <summary>
    /// Total seconds ability 5 has been active; this class only ever adds to it.
    /// </summary>
    public float sec;
    /// <summary>
    /// Drops to false for 0.2 seconds after a jump or kick charge so one press isn't charged twice.
    /// </summary>
    public bool Delay = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (MyRgdc.Abilities[5].IsActive)
        {
            Hv_Chalng();
            sec += Time.deltaTime * 1.0f;
        }

        if (MyRgdc.Grounded)
        {
            FlDown.enabled = true;
        }

        if ((ControlFreak2.CF2Input.GetButtonDown("Jump")) || (ControlFreak2.CF2Input.GetButtonDown("PowerKick")))
        {
            if (Delay)
            {
                // A press costs 1 stamina, then ResetDelay reopens the gate 0.2 seconds later.
                Player_Stamina.Instance.Dec_Stamina(1f);
                Delay = false;
                this.Invoke("ResetDelay", 0.2f);
            }
        }
        else if ((ControlFreak2.CF2Input.GetButtonUp("Jump")) || (ControlFreak2.CF2Input.GetButtonUp("PowerKick")))
        {
            Player_Stamina.DecStamina = true;
        }



        if (MyRgdc.Abilities[5].IsActive)
        {
            if (Player_Stamina.CurStamina >= 1)
            {
                // The drain is per frame, not per second, so its rate depends on frame rate; at 60
                // fps it is 1.5 stamina a second.
                Player_Stamina.Instance.Dec_Stamina(0.025f);
                Roping = false;
            }
            else
            {
                // With less than 1 stamina left, the player takes 2 damage on every frame the
                // ability stays active.
                Player_HealthManager.Instance.Player_Dmge(2);
            }
        }
        else if (!MyRgdc.Abilities[5].IsActive)
        {
            if(!Roping)
            {
                Player_Stamina.DecStamina = true;
                Roping = true;
            }
        }

        // When ability 5 is inactive, the block above resets Roping to true on every frame it was
        // false. So this drain then runs every frame ability 7 is active: Roping goes true, then
        // false, then true again.
        if ((MyRgdc.Abilities[7].IsActive) && (Roping))
        {
            Player_Stamina.Instance.Dec_Stamina(0.035f);
            Roping = false;
        } else if ((MyRgdc.Abilities[7].IsActive) && (!Roping))
        {
            Player_Stamina.DecStamina = true;
            Roping = true;
        }
    }

    void Hv_Chalng()
    {
        // Fires once, because active_6 is cleared. For example, sec is 50.02 after about 50
        // seconds of ability 5 at 60 fps.
        if ((Task_List.Instance.active_6) && (sec > 50f))
        {
            Debug.Log("6_Done");
            Task_List.Instance.active_6 = false;
            PlayerPrefs.SetInt("6_F_M", -1);
            Daily_Challenge.Instance.CheckAndStart(6);
        }
    }

    void ResetDelay()
    {
        Delay = true;
        CancelInvoke("ResetDelay");
    }
}
