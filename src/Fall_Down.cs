/*
 * Runs a free-fall glide: when the player is airborne well above ground, the character switches to
 * a forward-flying ability, and this is undone on landing or contact. FixedUpdate raycasts down
 * from DrawLine, and a drop over 22 units starts StartFly, which after one second sets FlyPose and
 * zero drag. The next physics step with FlyPose turns on RunAutomatic, swaps ability 0 for ability
 * 12 and sets StayPose. While RunAutomatic is set and the player is airborne, the body moves
 * forward with effects on and touch buttons off. Landing or touching something restores drag,
 * camera range, rotation speed and buttons, then disables this component.
 */
using ControlFreak2;
using System.Collections;
using UnityEngine;
using Opsive.ThirdPersonController;

public class Fall_Down : MonoBehaviour
{
    public AudioSource MySound;
    public Transform EmptyObj;
    public Rigidbody MyRigidBdy;
    public Transform MainCams;
    public Camera MainCams_far;
    public static RaycastHit slow_hit;
    public Transform DrawLine;
    public RigidbodyCharacterController MyRgdc;
    public GameObject CamShake;
    public bool FlyPose;
    public bool StayPose;
    /// <summary>
    /// Records which of the two EmptyObj offsets the first block in Update last applied, so each
    /// one is set only once per change.
    /// </summary>
    bool VnByVn;
    public GameObject SpeedMotion;
    public bool RunAutomatic;
    public GameObject[] Extra_Stuffs_CF2;
    public GameObject[] MI12_Stuffs;
    /// <summary>
    /// Camera far-plane distance that is restored after a glide; the glide itself uses this value
    /// plus 30.
    /// </summary>
    public static int Actual_Far = 0;
    private static Fall_Down instance;

    public static Fall_Down Instance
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
        this.FlyPose = false;
        this.StayPose = false;
        RunAutomatic = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (RunAutomatic &&  !MyRgdc.Grounded && VnByVn)
        {
            // Once a glide is airborne, the offset drops below the player and the flag is cleared.
            // The else branch rearms the flag after landing, but outside a glide the gun checks
            // below set the position again in the same frame.
            EmptyObj.localPosition = new Vector3(0, -0.85f, -0.98f);
            VnByVn = false;
        }
        else if (!RunAutomatic && MyRgdc.Grounded && !VnByVn)
        {
            EmptyObj.localPosition = new Vector3(0, 0.97f, -0.98f);
            VnByVn = true;
        }

        // Outside a glide the gun state decides the EmptyObj position each frame; a glide keeps its
        // own offset.
        if (!RunAutomatic && Active_Gun.Instance.Gun_Active)
        {
            EmptyObj.localPosition = new Vector3(0, 0.97f, 0.4f);
        }
        if (!RunAutomatic && !Active_Gun.Instance.Gun_Active)
        {
            EmptyObj.localPosition = new Vector3(0, 0.97f, -0.98f);
        }
    }

    void FixedUpdate()
    {
        Vector3 forward = DrawLine.TransformDirection(Vector3.down);
        Debug.DrawRay(DrawLine.position, forward * 100, Color.red);

        if (Physics.Raycast(DrawLine.position, forward, out slow_hit, 100))
        {
            // Requires a drop of more than 22 units onto layer 0, ability 6 inactive, no rope
            // pull, and the character airborne. Each physics step that meets all of these calls
            // StartCoroutine again.
            if (slow_hit.distance > 22 && !MyRgdc.Abilities[6].IsActive && !Throw_Rope.allow_to_move && 
                !this.MyRgdc.Grounded && slow_hit.collider.gameObject.layer == 0)
            {
                StartCoroutine("StartFly");
            }
        }

        if (RunAutomatic && !MyRgdc.Grounded)
        {
            Cf_Btns_Setted(false);
            // Translate moves the transform directly, at 30 units per second along its own forward
            // axis, in addition to the rigidbody's own motion.
            transform.Translate(Vector3.forward * Time.deltaTime * 30);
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
        else
        {
            if (SpeedMotion.activeInHierarchy)
            {
                SpeedMotion.SetActive(false);
            }
            MySound.enabled = false;
        }

        // FlyPose is a one-step handoff: it is consumed here and replaced by StayPose, which then
        // waits for the landing branch below.
        if (FlyPose && !MyRgdc.Grounded)
        {
            RunAutomatic = true;
            MyRgdc.Abilities[0].StopAbility(true);
            MyRgdc.Abilities[0].enabled = false;
            MyRgdc.Abilities[12].StartAbility();
            FlyPose = false;
            StayPose = true;
        }
        else if(StayPose && MyRgdc.Grounded)
        {
            // CloseAllRunning_Methods starts ability 13. The coroutine stops that ability half a
            // second later and reactivates the objects in Extra_Stuffs_CF2.
            CloseAllRunning_Methods();
            StartCoroutine("ResetAbilities");
        }
    }

    IEnumerator ResetAbilities()
    {
        yield return new WaitForSeconds(0.5f);
        MyRgdc.Abilities[13].StopAbility(true);
        for(int x = 0; x < Extra_Stuffs_CF2.Length; x++)
        {
            Extra_Stuffs_CF2[x].SetActive(true);
        }
        StopCoroutine("ResetAbilities");
    }

    IEnumerator StartFly()
    {
        // Waits one second after the drop is detected before entering the fly pose. The drop
        // conditions are not checked again when the wait ends.
        yield return new WaitForSeconds(1);
        SetAttributes();
        this.StopCoroutine("StartFly");
    }

    void CloseAllRunning_Methods()
    {
        RunAutomatic = false;
        StayPose = false;
        FlyPose = false;


        MyRgdc.Abilities[0].enabled = true;
        MyRgdc.Abilities[12].StopAbility(true);
        MyRgdc.Abilities[13].StartAbility();

        ResetAll_Attributes();
    }

    private void SetAttributes()
    {
        FlyPose = true;
        MyRigidBdy.drag = 0;
        MyRgdc.RotationSpeed = 1.5f;
        // Adds 30 to the camera's far distance during the glide; ResetAll_Attributes restores
        // Actual_Far.
        MainCams_far.far = Actual_Far + 30;
    }

    public void Cf_Btns_Setted(bool b)
    {
        for (int x = 0; x < Extra_Stuffs_CF2.Length; x++)
        {
            // Each entry must carry a TouchButton; otherwise GetComponent returns null and this
            // line throws.
            Extra_Stuffs_CF2[x].GetComponent<TouchButton>().enabled = b;
        }
    }

    private void ResetAll_Attributes()
    {
        MyRigidBdy.drag = 1;
        MainCams_far.far = Actual_Far;
        MyRgdc.RotationSpeed = 20;
        Cf_Btns_Setted(true);
        // Disabling the component stops Update and FixedUpdate, so no new glide is detected until
        // the component is enabled again.
        this.enabled = false;
    }

    private void OnTriggerStay(Collider cols)
    {
        // Contact with layer 0 or 23 ends a glide in mid-air with the same reset as a landing. The
        // difference is that ability 13 is not started and the rope's speed effect is also hidden.
        if(cols.gameObject.layer == 0 || cols.gameObject.layer == 23)
        {
            if (RunAutomatic)
            {
                RunAutomatic = false;
                StayPose = false;
                FlyPose = false;

                MyRgdc.Abilities[0].enabled = true;
                MyRgdc.Abilities[12].StopAbility(true);

                SpeedMotion.SetActive(false);
                Throw_Rope.Instance.SpeedMotion.SetActive(false);
                MySound.enabled = false;
                ResetAll_Attributes();
            }
        }
    }
    /// <summary>
    /// Any collision, whatever its layer, ends a running glide in the same way.
    /// </summary>
    void OnCollisionStay(Collision cols)
    {
        if (RunAutomatic)
        {
                RunAutomatic = false;
                StayPose = false;
                FlyPose = false;

                MyRgdc.Abilities[0].enabled = true;
                MyRgdc.Abilities[12].StopAbility(true);

                SpeedMotion.SetActive(false);
                Throw_Rope.Instance.SpeedMotion.SetActive(false);
                MySound.enabled = false;
                ResetAll_Attributes();
        }
    }

}
