/*
 * Destroys its own GameObject AfterSec seconds after Start runs.
 */
using UnityEngine;

public class Removed_After : MonoBehaviour
{
    public float AfterSec;
    void Start()
    {
        Invoke("DesAfterSec", AfterSec);
    }
    void DesAfterSec()
    {
        Destroy(gameObject);
        CancelInvoke("DesAfterSec");
    }
}
