/*
 * Plays the Security_Shoot clip when a Player-tagged collider enters this trigger, then chases the
 * player with the NavMeshAgent while it stays.
 */
using UnityEngine;
using UnityEngine.AI;

public class Shoot_When_Targeted : MonoBehaviour
{
    public Animation MyAnim;
    public NavMeshAgent MyNVM;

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
        if (col.CompareTag("Player"))
        {
            MyAnim.Stop("Security_Run");
            MyAnim.GetComponent<Animation>().CrossFade("Security_Shoot");
        }
    }

    void OnTriggerStay(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // Runs on every physics step, so the run clip replaces the shoot clip right after
            // entry. The destination is the first Player-tagged object found, which need not be
            // col.
            MyAnim.GetComponent<Animation>().CrossFade("Security_Run");
            MyNVM.SetDestination(GameObject.FindWithTag("Player").transform.position);
        }
    }
}
