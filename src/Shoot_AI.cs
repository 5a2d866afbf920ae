/*
 * Controls an armed NPC that reacts to colliders staying in its trigger: Player-tagged ones
 * normally, or Enemy-tagged ones when CanShoot_Civics is set. In Follow mode it chases the target
 * and shoots once within 5 units; in Fire_InRange mode it enables its SimpleTurret at once.
 * Shoot_Gun lowers health, and Death reports the kill to Mission_Stuff and removes the object ten
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Opsive.ThirdPersonController;

public class Shoot_AI : MonoBehaviour
{
    public Animation AI_Anim;
    public NavMeshAgent AI_NVM;
    /// <summary>
    /// True means the next Following call in Follow mode switches to the run clip; idling and
    /// shooting both set it true again.
    /// </summary>
    bool VnTm;
    public bool Follow;
    public bool Fire_InRange;
    public bool CanShoot_Civics;
    public SimpleTurret MyGun;
    public GameObject MyBlood;
    public int AI_Hlth;
    public bool Alive;

    private void OnEnable()
    {
        AI_Hlth = 200;
        VnTm = true;
        Alive = true;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // Trigger messages reach disabled components too, so this enabled check is what makes
        // PauseSituation stop these reactions.
        if (this.enabled && Alive)
        {
            if (col.CompareTag("Player") && !CanShoot_Civics)
            {
                if (Follow)
                {
                    Run_State();
                }
            }
        }



    }

    void OnTriggerStay(Collider col)
    {
        if (this.enabled && Alive)
        {
            if (col.CompareTag("Enemy") && CanShoot_Civics)
            {
                Following(col);
            }
            else if (col.CompareTag("Player") && !CanShoot_Civics)
            {
                Following(col);
            }
        }

    }

    void OnTriggerExit(Collider col)
    {
        if (this.enabled && Alive)
        {
            if (col.CompareTag("Player") && !CanShoot_Civics)
            {
                if (Follow)
                {
                    Idle_State();
                }
                if (Fire_InRange)
                {
                    MyGun.enabled = false;
                }
            }
        }


    }

    void Idle_State()
    {
        AI_Anim.CrossFade("Idle_AI");
        AI_NVM.Stop();
        VnTm = true;
    }

    void Run_State()
    {
        AI_Anim.CrossFade("Run_AI");
        AI_NVM.Resume();
    }

    void Shoot_State()
    {
        AI_Anim.CrossFade("Shoot");
        VnTm = true;
    }

    void Shoot_Player()
    {
        Shoot_State();
        StartCoroutine("BulletFire");
    }

    IEnumerator BulletFire()
    {
        yield return new WaitForSeconds(1f);
        if (Follow)
        {
            // Applied one second after the shot starts: 35 for a chasing NPC, 50000 for one that
            // fires from where it stands.
            MyGun.m_SqrFireRange = 35f;
        }
        else if (Fire_InRange)
        {
            MyGun.m_SqrFireRange = 50000f;
        }


        StopCoroutine("BulletFire");
    }

    public void Shoot_Gun()
    {
        if (Alive)
        {
            // Each hit removes BulletDamage minus 5; for example, 25 gives 20, so 10 hits take the
            // 200 set in OnEnable down to 0. An unset key reads as 0, so a hit then adds 5.
            AI_Hlth = AI_Hlth - (PlayerPrefs.GetInt("BulletDamage") - 5);
            StartCoroutine("BloodFlow");
            if (AI_Hlth <= 0)
            {
                Death();
                // Only while the saved M4 value is 2 does this death also call Mi_4_4's
                // Failed_MI_4_4, five seconds later.
                if (PlayerPrefs.GetInt("M4") == 2)
                {
                    Invoke("CallingAnother", 5f);
                }
            }
        }

    }

    public void Death()
    {
        if (Alive)
        {
            AI_Anim.CrossFade("Death_AI");
            MyGun.enabled = false;
            Alive = false;
            // The Alive check lets this run once per NPC, so each kill raises the count by exactly
            // one.
            Mission_Stuff.TrrorKillCnt++;
            Mission_Stuff.Instance.Chk_Terror();
            StartCoroutine("DestroySelf");
        }

    }

    IEnumerator DestroySelf()
    {
        yield return new WaitForSeconds(10f);
        Destroy(gameObject);
        StopCoroutine("DestroySelf");
    }

    void Following(Collider col)
    {
        transform.LookAt(col.transform);

        MyGun.m_TargetTransform = col.transform;
        if (Follow)
        {
            AI_NVM.SetDestination(col.transform.position);
            // Shoot_Player sets VnTm back to true, so within 5 units each call crossfades to Run
            // and then to Shoot.
            if (VnTm)
            {
                Run_State();
                VnTm = false;
            }
            if (AI_NVM.remainingDistance < 5f)
            {
                Shoot_Player();
            }
        }
        else if (Fire_InRange)
        {
            MyGun.enabled = true;
            Shoot_Player();
        }
    }

    public void PauseSituation()
    {
        AI_Anim.Stop();
        AI_NVM.enabled = false;
        this.enabled = false;
    }

    public IEnumerator BloodFlow()
    {
        MyBlood.SetActive(true);
        yield return new WaitForSeconds(1f);
        MyBlood.SetActive(false);
        StopCoroutine("BloodFlow");
    }

    void CallingAnother()
    {
        Mi_4_4.Instance.Failed_MI_4_4();
        CancelInvoke("CallingAnother");
    }
}
