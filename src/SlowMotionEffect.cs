/*
 * Halves the global time scale while a collider named exactly Ferrari is inside this trigger, and
 * resets it to 1 when that collider leaves.
 */
using UnityEngine;

public class SlowMotionEffect : MonoBehaviour
{
    void OnTriggerEnter(Collider col)
    {
        if (col.name.Equals("Ferrari"))
        {
            Time.timeScale = 0.5f;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.name.Equals("Ferrari"))
        {
            Time.timeScale = 1f;
        }
    }
}
