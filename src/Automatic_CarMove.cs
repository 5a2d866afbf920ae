/*
 * Drives the object forward in its own local space at 7 units per second for 10 seconds after each
 * enable, then disables itself.
 */
using UnityEngine;

public class Automatic_CarMove : MonoBehaviour {

    private void OnEnable()
    {
        this.Invoke("StopMove", 10f);
    }

    void FixedUpdate () {
        transform.Translate(Vector3.forward * Time.deltaTime * 7.0f);
	}

    void StopMove()
    {
        // Disabling the component stops FixedUpdate, which ends the movement; enabling it again
        // starts a new 10-second run.
        enabled = false;
        this.CancelInvoke("StopMove");
    }
}
