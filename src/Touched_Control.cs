/*
 * Lets the player take a car they are standing next to. While a trigger tagged Car0 to Car12 stays
 * inside, the first frame shows the enter button, stops the car and stores its parent object,
 * index and health. An AfterCar tag instead stores a car for Get_SameCar. A GetCar press passes
 * the stored car to Get_PlayerCar, and leaving any collider whose tag contains Car hides the
 * button and clears the selection.
 */
using UnityEngine;

public class Touched_Control : MonoBehaviour
{
    public GameObject CarEnter_Btn;
    public GameObject Selected_Car;
    public Get_PlayerCar Get_PCAR;
    /// <summary>
    /// Selected_No is -1 when no numbered car is chosen.
    /// </summary>
    private int Selected_No;
    /// <summary>
    /// Its marks a numbered car choice and Rcc an AfterCar choice; both stay set until trigger exit
    /// or re-enable.
    /// </summary>
    private bool Its, Rcc;
    private int Car_Hlth;
    void OnEnable()
    {
        Selected_No = -1;
        Its = false;
        Rcc = false;
    }
    void Start()
    {
        Selected_No = -1;
    }
    private void Update()
    {
        if (ControlFreak2.CF2Input.GetButtonDown("GetCar") && Its)
        {
            Get_PCAR.Active_PlayerCar(Selected_Car, Selected_No, Car_Hlth);
            Selected_Car = null;
            Selected_No = -1;
        }
        if (ControlFreak2.CF2Input.GetButtonDown("GetCar") && Rcc)
        {
            Get_PCAR.Get_SameCar(Selected_Car);
            Selected_Car = null;
        }
    }
    private void OnTriggerStay(Collider col)
    {
        if (col.CompareTag("Car0"))
        {
            at_Time_TriggerStay(col, 0);
        }
        if (col.CompareTag("Car1"))
        {
            at_Time_TriggerStay(col, 1);
        }
        if (col.CompareTag("Car2"))
        {
            at_Time_TriggerStay(col, 2);
        }
        if (col.CompareTag("Car3"))
        {
            at_Time_TriggerStay(col, 3);
        }
        if (col.CompareTag("Car4"))
        {
            at_Time_TriggerStay(col, 4);
        }
        if (col.CompareTag("Car5"))
        {
            at_Time_TriggerStay(col, 5);
        }
        if (col.CompareTag("Car6"))
        {
            at_Time_TriggerStay(col, 6);
        }
        if (col.CompareTag("Car7"))
        {
            at_Time_TriggerStay(col, 7);
        }
        if (col.CompareTag("Car8"))
        {
            at_Time_TriggerStay(col, 8);
        }
        if (col.CompareTag("Car9"))
        {
            at_Time_TriggerStay(col, 9);
        }
        if (col.CompareTag("Car10"))
        {
            at_Time_TriggerStay(col, 10);
        }
        if (col.CompareTag("Car11"))
        {
            at_Time_TriggerStay(col, 11);
        }
        if (col.CompareTag("Car12"))
        {
            at_Time_TriggerStay(col, 12);
        }
        if (col.CompareTag("AfterCar"))
        {
            at_Take_SameCarStay(col);
        }
    }
    private void OnTriggerExit(Collider col)
    {
        // Contains matches Car0 to Car12 and AfterCar alike, so one exit handler serves both
        // kinds.
        if (col.tag.Contains("Car"))
        {
            at_Time_TriggerExit();
        }
    }
    void at_Time_TriggerStay(Collider col, int no)
    {
        // The button's active state is the guard: while it shows, later stay calls and other cars
        // in range do not replace the selection.
        if (CarEnter_Btn.activeInHierarchy == false)
        {
            CarEnter_Btn.SetActive(true);
            col.GetComponentInParent<Rigidbody>().velocity = Vector3.zero;
            // The car's root is the collider's parent, and its Car_Health is looked up among that
            // root's children.
            Selected_Car = col.transform.parent.gameObject;
            Car_Hlth = col.transform.parent.GetComponentInChildren<Car_Health>().Car_Hlth;
            Selected_No = no;
            Its = true;
        }
        CancelInvoke("at_Time_TriggerStay");
    }
    void at_Time_TriggerExit()
    {
        CarEnter_Btn.SetActive(false);
        Selected_Car = null;
        Selected_No = -1;
        Its = false;
        Rcc = false;
        CancelInvoke("at_Time_TriggerExit");
    }
    void at_Take_SameCarStay(Collider col)
    {
        if (!CarEnter_Btn.activeInHierarchy)
        {
            CarEnter_Btn.SetActive(true);
            Selected_Car = col.transform.parent.gameObject;
            Rcc = true;
        }
        CancelInvoke("at_Take_SameCar");
    }
}
