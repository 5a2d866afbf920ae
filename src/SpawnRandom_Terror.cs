/*
 * Each time this object is enabled, activates NextItem_Act after Delay_Seconds.
 */
using UnityEngine;

public class SpawnRandom_Terror : MonoBehaviour
{
    public float Delay_Seconds;
    public GameObject NextItem_Act;

    void OnEnable()
    {
        Invoke("StartTerror", Delay_Seconds);
    }

    void StartTerror()
    {
        NextItem_Act.SetActive(true);
        // Clears any other pending StartTerror calls, such as one queued by an earlier enable.
        CancelInvoke("StartTerror");
    }
}
