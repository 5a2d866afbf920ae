/*
 * Moves a scripted object for a few seconds and then destroys it. The flags choose one of three
 * motions. In streacher mode it walks toward the player, hides the vehicle canvas and, after 5
 * seconds, shows the parking place.
 */
using UnityEngine;

public class Streacher_Run : MonoBehaviour
{
    public bool streacher, CameraView;
    public GameObject Injured_Man;
    public GameObject ParkingPlace;

    GameObject Org_Player;

    private void OnEnable()
    {
        // The player is captured once per enable and then followed every physics step.
        Org_Player = Get_PlayerCar.Instance.MainPlayer;
        
        if (streacher)
        {
            this.Invoke("Deact", 5.0f);
            Injured_Man.SetActive(false);
            // The canvas is hidden for as long as the object is enabled, and OnDisable shows it
            // again, which also happens when the object is destroyed.
            Get_PlayerCar.Instance.RCC_Canvas.SetActive(false);
        }
    }

    private void OnDisable()
    {
        if (streacher)
        {
            Get_PlayerCar.Instance.RCC_Canvas.SetActive(true);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {
        // streacher takes priority over CameraView. The last branch runs only when both flags are
        // false.
        if (streacher)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * 1.0f);
            transform.LookAt(Org_Player.transform);
        } 
        else if(CameraView)
        {
            transform.Translate(Vector3.right * Time.deltaTime * 1.0f);
            transform.LookAt(transform.parent);
        }
        else if (!streacher)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * 1.0f);
        }

        // This is queued on every physics step, so the first call, 5 seconds after the first step,
        // destroys the object.
        this.Invoke("AfterSec", 5.0f);
    }

    void Deact()
    {
        ParkingPlace.SetActive(true);
        Destroy(this.gameObject);
    }

    void AfterSec()
    {
        Destroy(this.gameObject);
        this.CancelInvoke("AfterSec");
    }

}
