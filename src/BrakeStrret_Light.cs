/*
 * Knocks a street object loose when a layer 9 collider enters its trigger, then puts it back after
 * 10 seconds. Start records the local position and rotation. The trigger makes the Rigidbody
 * non-kinematic and adds an upward impulse, and the reset makes it kinematic again and restores
 * the saved pose.
 */
using UnityEngine;

public class BrakeStrret_Light : MonoBehaviour {

    public Rigidbody Street_Rigi;
    public GameObject MySelf;
    Vector3 LastPosition;
    Quaternion LastRotation;

    // Use this for initialization
    void Start () {
        LastPosition = MySelf.transform.localPosition;
        LastRotation = MySelf.transform.localRotation;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.layer == 9)
        {
            Street_Rigi.isKinematic = false;
            Street_Rigi.AddForce(Vector3.up * 4, ForceMode.Impulse);
            // A second hit within the 10 seconds queues another reset; the CancelInvoke in the
            // reset clears the queued ones once the first runs.
            Invoke("ResetStrretLigt", 10);
        }
    }

    void ResetStrretLigt()
    {
        Street_Rigi.isKinematic = true;
        MySelf.transform.localPosition = LastPosition;
        MySelf.transform.localRotation = LastRotation;
        CancelInvoke("ResetStrretLigt");
    }

}
