/*
 * Flies the player along a rope to the point RayCast_Camera found on a building, then hands
 * control back. A ThrowRope press over a building runs Throw_RayCast. If that sets StartTravel,
 * Update turns off gravity and movement abilities, and 0.3 s later FixedUpdate starts moving the
 * player to Hit_Point. The trip ends on arrival or on any collision, and the next grounded frame
 * restores the abilities. Abilities are used by fixed index, so the controller's ability list
 * order must match.
 */
using UnityEngine;
using ControlFreak2;
using UnityEngine.UI;
using Opsive.ThirdPersonController;
using Opsive.ThirdPersonController.Abilities;

public class Throw_Rope : MonoBehaviour
{
    public TouchButton[] Cf_Controls;
    public AudioSource MySound;

    public Rigidbody Player_Rgb;
    public RigidbodyCharacterController Player_Rgdc;
    public Rope_Streching  Hand_Rope;
    public CapsuleCollider Player_Caps;
    public Transform MainCam;

    public static bool allow_to_move;
    /// <summary>
    /// allow is 1 from the end of a trip until the next grounded frame.
    /// </summary>
    private int allow;
    /// <summary>
    /// VnTm limits the throw setup to once per 0.9 s.
    /// </summary>
    private bool VnTm;
    private float dist;

    public GameObject SpeedMotion;
    public float sec;
    public static bool SphereClone = false;

    private static Throw_Rope instance;
    public static Throw_Rope Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
    }

    void Start()
    {
        allow = 0;
        allow_to_move = false;
        VnTm = true;
    }
    private void FixedUpdate()
    {
        if (allow_to_move)
        {
            // sec counts flight time only; it resets when a trip ends, and Hv_Chalng checks it
            // each step.
            sec += Time.deltaTime * 1f;
            Hv_Chalng();
            Move_Runtime_Angle.ChangeAngle = true;
            Cf_Cntrl_Sett(false);
            // dist comes from the previous step, so the speed effect and sound start one step
            // late.
            if (dist > 20)
            {
                if (!SpeedMotion.activeInHierarchy)
                {
                    SpeedMotion.SetActive(true);
                }
                MySound.enabled = true;
                if (!MySound.isPlaying)
                {
                    MySound.Play();
                }
            }
            //Making smooth travel
            transform.position = Vector3.MoveTowards(transform.position, RayCast_Camera.Hit_Point, 25 * Time.deltaTime);
            dist = Vector3.Distance(transform.position, RayCast_Camera.Hit_Point);
            transform.LookAt(RayCast_Camera.Hit_Point);
            // At 25 units per second and the default 0.02 s fixed step, the player moves 0.5 units
            // per step, so a point 100 units away takes about 4 s.
            if (dist < 0.5f)
            {
                sec = 0;
                Cf_Cntrl_Sett(true);
                Player_Rgdc.Abilities[6].enabled = true;
                Move_Runtime_Angle.ChangeAngle = false;
                allow_to_move = false;
                // Marks the trip as finished; the Grounded check in Update then re-enables
                // abilities 0, 1 and 7.
                allow = 1;
                if (SpeedMotion.activeInHierarchy)
                {
                    SpeedMotion.SetActive(false);
                    MySound.enabled = false;
                }
            }
        }
    }
    void Update()
    {
        if (CF2Input.GetButtonDown("ThrowRope") && RayCast_Camera.Check_Building)
        {
            RayCast_Camera.Instance.Throw_RayCast(RayCast_Camera.MyRange);
            if (RayCast_Camera.StartTravel)
            {
                Player_Rgdc.Abilities[7].enabled = false;
                Player_Rgdc.Abilities[6].enabled = false;
                transform.localEulerAngles = new Vector3(0, MainCam.localEulerAngles.y, 0);
            }
        }
        // Runs once per throw: it faces the camera's yaw, shows the rope and raises SphereClone so
        // that RayCast_Camera spawns one dummy sphere.
        if (Player_Rgdc.Abilities[7].IsActive && VnTm && !Player_Rgdc.Abilities[6].IsActive)
        {
            transform.localEulerAngles = new Vector3(0, MainCam.localEulerAngles.y, 0);
            Hand_Rope.enabled = true;
            SphereClone = true;
            Invoke("ResetVnTm", 0.9f);
            VnTm = false;
        }

        //when Hit at last destination point
        if (RayCast_Camera.StartTravel)
        {
            // Ability 6, disabled just above in the same frame, is turned back on here. Clearing
            // StartTravel makes this setup run once per trip.
            Player_Rgdc.Abilities[8].enabled = true;
            Invoke("Moving_To_Building", 0.3f);
            Player_Rgb.useGravity = false;
            Player_Rgdc.Abilities[0].enabled = false;
            Player_Rgdc.Abilities[1].enabled = false;
            Player_Rgdc.Abilities[0].StopAbility(true);
            Player_Rgdc.Abilities[1].StopAbility(true);
            Player_Rgdc.Abilities[6].enabled = true;
            RayCast_Camera.StartTravel = false;
        }
        // Gravity returns whenever ability 6 is active, including during a trip.
        if (Player_Rgdc.Abilities[6].IsActive)
        {
            Player_Rgb.useGravity = true;
        }
        //When Player Touch the Surface
        if (Player_Rgdc.Grounded && allow == 1)
        {
            Player_Rgdc.Abilities[0].enabled = true;
            Player_Rgdc.Abilities[1].enabled = true;
            Player_Rgdc.Abilities[7].enabled = true;
            Player_Rgdc.Abilities[8].enabled = false;
            allow = 0;
        }
        if (CF2Input.GetButtonDown("Jump") && Player_Rgdc.Abilities[6].IsActive)
        {
            Player_Rgdc.Abilities[6].enabled = false;
        }
    }

    private void Moving_To_Building()
    {
        allow_to_move = true;
        CancelInvoke("Moving_To_Building");
    }

    private void ResetVnTm() 
    {
        VnTm = true;
        CancelInvoke("ResetVnTm");
    }
    private void ResetClimb()
    {
        Player_Rgdc.Abilities[6].enabled = true;
        CancelInvoke("ResetClimb");
    }
    void Cf_Cntrl_Sett(bool b)
    {
        for (int i = 0; i < Cf_Controls.Length; i++)
        {
            Cf_Controls[i].enabled = b;
        }
    }
    /// <summary>
    /// Any contact during a trip aborts it. Controls, gravity and abilities 0 and 1 come back at
    /// once, abilities 6 and 8 go off, and the rotation is zeroed so the player stands upright.
    /// </summary>
    private void OnCollisionStay(Collision cols)
    {
        if (allow_to_move)
        {
            sec = 0;
            Cf_Cntrl_Sett(true);
            allow_to_move = false;
            if (SpeedMotion.activeInHierarchy)
            {
                SpeedMotion.SetActive(false);
            }
            MySound.enabled = false;
            Move_Runtime_Angle.ChangeAngle = false;
            Player_Rgb.useGravity = true;
            Player_Rgdc.Abilities[6].enabled = false;
            Player_Rgdc.Abilities[8].enabled = false;
            Player_Rgdc.Abilities[0].enabled = true;
            Player_Rgdc.Abilities[1].enabled = true;
            // As on arrival, the landing gives the rope throw (ability 7) back.
            allow = 1;
            transform.eulerAngles = Vector3.zero;
           
        }
    }

    private void Hv_Chalng()
    {
        // Completes challenge 4 once a single flight passes 60 s while the task is active, and
        // saves 4_F_M as -1.
        if (Task_List.Instance.active_4 && sec > 60)
        {
            Debug.Log("4_Done");
            Task_List.Instance.active_4 = false;
            PlayerPrefs.SetInt("4_F_M", -1);
            Daily_Challenge.Instance.CheckAndStart(4);
        }
    }
}
