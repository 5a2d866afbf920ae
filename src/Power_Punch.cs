/*
 * Makes the player's fist a power punch while this component is enabled, launching any citizens
 * and rigid bodies it touches. Enabling widens the sphere and clears the tag. Disabling restores
 * the smaller radius and the PlayerFist tag.
 */
using UnityEngine;
using System.Collections;
using ControlFreak2;

public class Power_Punch : MonoBehaviour
{
    public SphereCollider MySphere;
    Rigidbody CollRigid;

    void OnEnable()
    {
        MySphere.radius = 0.1f;
        this.tag = "Untagged";
    }

    void OnDisable()
    {
        MySphere.radius = 0.05f;
        this.tag = "PlayerFist";
    }

    void OnTriggerEnter(Collider col)
    {
        // Unity also sends trigger messages to disabled behaviours, so this check limits hits to
        // the enabled power-punch state.
        if (this.enabled)
        {
            if (col.GetComponent<Fist_To_Citizen>())
            {
                col.GetComponent<Fist_To_Citizen>().PowerKicked();
                CollRigid = col.GetComponentInChildren<Rigidbody>();
                StartCoroutine(punch_CITIZEN());
            }

            if (col.GetComponentInParent<Rigidbody>())
            {
                CollRigid = col.GetComponentInParent<Rigidbody>();
                StartCoroutine(punch_CAR());
            }
        }
    }

    IEnumerator punch_CAR()
    {
        CollRigid.isKinematic = false;
        CollRigid.AddForce(transform.root.up * 500, ForceMode.Acceleration);
        CollRigid.AddForce(transform.root.forward * 1000, ForceMode.Acceleration);
        yield return new WaitForSeconds(0.1f);
        StopCoroutine("punch_CAR");
    }

    IEnumerator punch_CITIZEN()
    {
        // Kept before the wait: a later hit overwrites CollRigid.
        Rigidbody CitizenRigid = CollRigid;
        yield return new WaitForSeconds(0.2f);
        // Directions come from this object's own transform, so citizens are thrown up and backward
        // relative to the fist. Cars, by contrast, use the root's up and forward.
        CitizenRigid.AddForce(transform.TransformDirection(Vector3.up)* 2000, ForceMode.Acceleration);
        CitizenRigid.AddForce(transform.TransformDirection(Vector3.back) * 5000, ForceMode.Acceleration);
        StopCoroutine("punch_CITIZEN");
    }
}
