/*
 * Pins the fly anchor to a fixed world position on every physics step while the static ChangeAngle
 * flag is set.
 */
using UnityEngine;

public class Move_Runtime_Angle : MonoBehaviour
{
    public static bool ChangeAngle;

    public Transform Fly_Anch;

    // Use this for initialization
    void Start()
    {
        // Each Start clears the shared flag, so a newly started instance resets it for all other
        // scripts.
        ChangeAngle = false;
    }

    void FixedUpdate()
    {
        if (ChangeAngle)
        {
            Fly_Anch.position = new Vector3(0, 0.97f, -0.39f);
        }
    }
}
