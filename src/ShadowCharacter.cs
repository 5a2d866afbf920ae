/*
 * Drives a character that follows the player while the player stays inside its trigger, choosing
 * by distance whether to turn, run with its NavMeshAgent or stand idle. When the player leaves, it
 * plays its Walve clip and points Show_Dir back at itself. Dth_Ch plays its death, shows DeathCam
 * and fails the mission three seconds later.
 */
using UnityEngine;
using UnityEngine.AI;

public class ShadowCharacter : MonoBehaviour
{
    // Public Variables
    public Animation Ch_Anim;
    public NavMeshAgent Ch_Nvm;
    public GameObject DeathCam;
    public float stop;

    //private variables
    Transform target;
    Transform myTransform;
    public int rotationSpeed = 7;
    public float range = 10f;
    public float range2 = 10f;

    /// <summary>
    /// Cleared by death and by meeting GF; once false, the player-following code and Dth_Ch do
    /// nothing.
    /// </summary>
    public bool Alive = true;

    void Awake()
    {
        Alive = true;
        myTransform = transform;
    }

    // Use this for initialization
    void Start()
    {
        target = Get_PlayerCar.Instance.MainPlayer.transform;
    }

    void OnTriggerStay(Collider col)
    {
        // Unity still sends trigger messages to a disabled component, so this check is what
        // switches the logic off.
        if (this.enabled)
        {
            if (!Mission_Stuff.misn_running)
            {
                // This runs on every physics step while no mission is running, so several Dest
                // calls can be queued; Dest cancels the rest.
                Invoke("Dest", 1f);
            }
            if (col.name.Equals("GF"))
            {
                // Walks to the collider named GF and destroys itself ten seconds later.
                Alive = false;
                Ch_Nvm.enabled = true;
                Ch_Nvm.SetDestination(col.transform.position);
                Walk();
                Invoke("Dest", 10f);
            }
            if (col.CompareTag("Player") && Alive)
            {
                if (Get_PlayerCar.Instance.Player_Arrow.gameObject.activeSelf)
                {
                    Get_PlayerCar.Instance.Player_Arrow.gameObject.SetActive(false);
                }
                float distance = Vector3.Distance(myTransform.position, target.position);
                // Checked in order: from range to range2 it turns toward the player, from stop to
                // range it runs, and at stop or closer it halts. For example, with range 10 and
                // stop 2, it runs at 6 and idles at 1.5; at exactly 10 the turn branch wins.
                if (distance <= range2 && distance >= range)
                {
                    // Slerps by rotationSpeed * deltaTime; for example, 7 * 0.02 = 0.14 of the
                    // remaining turn per call.
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                }
                else if (distance <= range && distance > stop)
                {
                    RunNow();
                    Ch_Nvm.SetDestination(col.transform.position);
                }
                else if (distance <= stop)
                {
                    Ch_Nvm.enabled = false;
                    Idle();
                }
            }
        }

    }

    void OnTriggerExit(Collider col)
    {
        if (this.enabled)
        {
            if (col.CompareTag("Player") && Alive)
            {
                Get_PlayerCar.Instance.Player_Arrow.gameObject.SetActive(true);
                Show_Dir.Instance.StartLooking(transform);
                Ch_Nvm.enabled = false;
                Walve();
            }
        }

    }

    void RunNow()
    {
        Ch_Nvm.enabled = true;
        Ch_Anim.CrossFade("Run");
    }

    void Idle()
    {
        Ch_Anim.CrossFade("Idle_M");
    }

    void Death()
    {
        Ch_Anim.CrossFade("Death");
    }

    void Walve()
    {
        Ch_Anim.CrossFade("Walve");
    }

    void Walk()
    {
        Ch_Anim.CrossFade("Walk");
    }

    public void Dth_Ch()
    {
        if (Alive)
        {
            DeathCam.SetActive(true);
            Alive = false;
            Ch_Nvm.enabled = false;
            Death();
            Invoke("Mis_Fail", 3f);
        }

    }

    void Mis_Fail()
    {
        Mission_Stuff.Instance.MissionFailed(0);
        Dest();
        CancelInvoke("Mis_Fail");
    }

    void Dest()
    {
        Destroy(gameObject);
        CancelInvoke("Dest");
    }

}
