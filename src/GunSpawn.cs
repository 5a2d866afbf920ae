/*
 * Shows MyGun while a Player-tagged collider is inside this trigger and hides it when that
 * collider leaves, but only while MyParent is active in the hierarchy.
 */
using UnityEngine;

public class GunSpawn : MonoBehaviour
{
    public GameObject MyParent;
    public Transform MyGun;
    public SphereCollider GunColl;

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
        if (MyParent.activeInHierarchy)
        {
            if (col.CompareTag("Player"))
            {
                MyGun.gameObject.SetActive(true);
                // Entry and exit both set GunColl to a solid collider rather than a trigger.
                GunColl.isTrigger = false;
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (MyParent.activeInHierarchy)
        {
            if (col.CompareTag("Player"))
            {
                MyGun.gameObject.SetActive(false);
                GunColl.isTrigger = false;
            }
        }
    }
}
