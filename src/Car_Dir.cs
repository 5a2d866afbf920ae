using UnityEngine;

/// <summary>
/// Arrow over a mission car, turned toward the target that Show_Dir points at.
/// </summary>
public class Car_Dir : MonoBehaviour
{
    void Update()
    {
        transform.LookAt(Show_Dir.Look_To);
    }
}
