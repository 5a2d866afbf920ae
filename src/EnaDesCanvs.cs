/*
 * Hides chosen parts of the player HUD and cameras while this object is enabled, picked by the
 * MainCanVas, CFCanvas and RccCnvs flags, and shows them again on disable. The same component also
 * runs small mission behaviours. One walks Obj_18 forward with a walk animation. Another sends a
 * citizen NavMesh agent to TargetPos once Missions_Chats.Can_Go is set. The citizen counts as
 * saved when it gets within 3 units, and the fourth save completes the mission. A "Blt" trigger
 * kills the citizen and fails the mission.
 */
using UnityEngine;
using UnityEngine.UI;
using Opsive.ThirdPersonController;
using UnityEngine.AI;

public class EnaDesCanvs : MonoBehaviour
{
    public bool MainCanVas;
    public bool CFCanvas;
    public bool RccCnvs;
    public bool Mis_13;
    public bool Mis_18;
    public Transform Obj_18;
    public Animation Anim_18;
    public bool IsCitizen;
    public NavMeshAgent My_NVM;
    public Animation My_Anim;
    public Transform TargetPos;
    /// <summary>
    /// Static, so every instance shares it: one shot citizen stops all the others from moving on or
    /// being counted. Any instance being enabled clears it again.
    /// </summary>
    public static bool Civic_Kill;
    /// <summary>
    /// Set once this citizen has been sent toward TargetPos; the arrival check runs only after
    /// that.
    /// </summary>
    private bool strtMove;

    void OnEnable()
    {
        Civic_Kill = false;
        strtMove = false;
        if (MainCanVas)
        {
            Get_PlayerCar.Instance.MainCanvas.SetActive(false);
            Get_PlayerCar.Instance.Player_MainCam.SetActive(false);
            Mission_Stuff.Instance.timerLabel.enabled = false;
        }
        if(CFCanvas)
        {
            Get_PlayerCar.Instance.CFCanvas.SetActive(false);
        }
        if(RccCnvs)
        {
            Get_PlayerCar.Instance.RCC_Canvas.SetActive(false);
            Get_PlayerCar.Instance.RCC_Camera.SetActive(false);
            Mission_Stuff.Instance.timerLabel.enabled = false;
        }
    }
    void OnDisable()
    {
        if(Mis_13)
        {
            Get_PlayerCar.Instance.MainPlayer.SetActive(true);
        }
        if(MainCanVas)
        {
            Get_PlayerCar.Instance.MainCanvas.SetActive(true);
            Get_PlayerCar.Instance.Player_MainCam.SetActive(true);
            Mission_Stuff.Instance.timerLabel.enabled = true;
        }
        if (CFCanvas)
        {
            Get_PlayerCar.Instance.CFCanvas.SetActive(true);
        }
        if (RccCnvs)
        {
            Get_PlayerCar.Instance.RCC_Canvas.SetActive(true);
            Get_PlayerCar.Instance.RCC_Camera.SetActive(true);
            Mission_Stuff.Instance.timerLabel.enabled = true;
        }
    }
    void FixedUpdate()
    {
        if(Mis_18)
        {
            // Moves 1 unit per second along the object's local forward axis.
            Obj_18.transform.Translate(Vector3.forward * Time.deltaTime * 1f);
            Anim_18.CrossFade("Walk");
        }
    }
    void Update()
    {
        if(Mis_13)
        {
            // This is re-applied every frame while Mis_13 is set; OnDisable shows the player
            // again.
            Get_PlayerCar.Instance.MainPlayer.SetActive(false);
        }

        if(IsCitizen && !Civic_Kill && Missions_Chats.Can_Go)
        {
            My_NVM.SetDestination(TargetPos.position);
            My_NVM.speed = 5f;
            My_Anim.CrossFade("SaveMe");
            // Clearing IsCitizen means the destination, speed and animation are set only once.
            IsCitizen = false;
            strtMove = true;
        }

        if(!Civic_Kill && strtMove)
        {
            float Dist = Vector3.Distance(this.transform.position, TargetPos.position);
            // Arrival means being within 3 units, so a distance of 2.5 counts as saved and 3.0
            // does not.
            if(Dist<3f)
            {
                Missions_Chats.Safe_Civic += 1;
                // Destroy takes effect at the end of the frame, so the count check below still
                // runs.
                Destroy(this.gameObject);

                // This is an equality test, so only the fourth saved citizen triggers completion,
                // using the reward from dataArray entry 9.
                if (Missions_Chats.Safe_Civic == 4)
                {
                    Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[9].Reward_Amnt);
                    Mission_Stuff.Instance.IncLevel(5);
                }
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Blt"))
        {
            My_NVM.enabled = false;
            My_Anim.CrossFade("Death");
            Civic_Kill = true;
            Mission_Stuff.Instance.MissionFailed(0);
            // Dest destroys the object after 3 seconds, which leaves time for the death animation.
            Invoke("Dest", 3f);
        }
    }

    void Dest()
    {
        Destroy(this.gameObject);
        CancelInvoke("Dest");
    }
}
