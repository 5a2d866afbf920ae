using UnityEngine;

/// <summary>
/// Left disabled until a mission enables it; then removes its object once the player is farther
/// than Range.
/// </summary>
public class Despawn_Range_out : MonoBehaviour
{
    public float Range = 100;

    void Update()
    {
        // In a car the player rides along as the car's child, so this measures to the car.
        if (Vector3.Distance(transform.position, Get_PlayerCar.Instance.MainPlayer.transform.position) > Range)
        {
            Destroy(this.gameObject);
        }
    }
}
