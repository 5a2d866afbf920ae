/*
 * Casts a ray forward from this camera and publishes what it hits in static fields that Throw_Rope
 * and Red_WhenTargeted read. Each FixedUpdate sets Check_Building for layer 23, isMovable for
 * TrafficCar hits and isCitizen for Enemy hits. A ThrowRope press then pushes the targeted car or
 * citizen back 0.45 s later. Throw_RayCast is the separate check for a rope trip: it stores
 * Hit_Point and raises StartTravel.
 */
using UnityEngine;

public class RayCast_Camera : MonoBehaviour
{
    public static RaycastHit hit;
    public static Vector3 Hit_Point;
    public static bool permit;
    public static Vector3 direction;
    public static int MyRange;

    public GameObject SphereObj_Dummy;
    public static GameObject Dummy_Obj_Sphere;

    public static bool Check_Building;

    public static bool isMovable;
    public GameObject Pulled_Car;
    private bool Rotate_Pulled_Car;

    public static bool isCitizen;
    public Fist_To_Citizen Pulled_FTC;
    public Rigidbody CitizenRigdBdy;

    private static RayCast_Camera instance;
    public static RayCast_Camera Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
    }
    /// <summary>
    /// Clears the shared flags on each enable so that no old target or trip request carries over;
    /// permit starts true.
    /// </summary>
    void OnEnable()
    {
        isCitizen = false;
        isMovable = false;
        Check_Building = false;
        StartTravel = false;
        Dummy_Obj_Sphere = null;
        Rotate_Pulled_Car = false;
        permit = true;
    }
    void Update()
    {
        // Throw_Rope raises SphereClone when a throw starts, and clearing it here makes each raise
        // produce one dummy sphere at the camera.
        if (Throw_Rope.SphereClone)
        {
            Dummy_Obj_Sphere = Instantiate(SphereObj_Dummy, transform.position, transform.rotation);
            Throw_Rope.SphereClone = false;
        }
        if (isMovable && ControlFreak2.CF2Input.GetButtonDown("ThrowRope"))
        {
            // The force lands on whatever Pulled_Car holds when the call fires 0.45 s later, not
            // necessarily the car targeted at the press.
            Invoke("ApplyRevForce_Vehicle", 0.45f);
            Rotate_Pulled_Car = true;
        }
        if (isCitizen && ControlFreak2.CF2Input.GetButtonDown("ThrowRope"))
        {
            Invoke("ApplyRevForce_Citizen", 0.45f);
        }
    }
    public static bool StartTravel = false;
    void FixedUpdate()
    {
        // Every step schedules another Rotate_Off, but the first one to fire clears the flag and
        // cancels the rest, so the car spins for about one second. With int arguments Random.Range
        // gives 3 or 4 degrees of roll per step.
        if(Rotate_Pulled_Car)
        {
            Pulled_Car.transform.Rotate(Time.deltaTime, 0, Random.Range(3,5));
            Invoke("Rotate_Off",1f);
        }
        direction = transform.TransformDirection(Vector3.forward) * 5;
        Debug.DrawRay(transform.position, direction * MyRange, Color.green);
        if (Physics.Raycast(transform.position, direction, out hit, MyRange))
        {
            if (hit.collider.gameObject.layer == 23)
            {
                Check_Building = true;
            }
            else
            {
                Check_Building = false;
            }
            if (hit.collider.gameObject.CompareTag("TrafficCar"))
            {
                isMovable = true;
                isCitizen = false;
                // The hit collider sits on a child, so its parent is taken as the car whose
                // Rigidbody later gets the force.
                Pulled_Car = hit.collider.transform.parent.gameObject;
            }
            else if(hit.collider.gameObject.CompareTag("Enemy"))
            {
                isCitizen = true;
                isMovable = false;
                Pulled_FTC = hit.collider.transform.GetComponent<Fist_To_Citizen>();
                CitizenRigdBdy = hit.collider.transform.GetComponentInChildren<Rigidbody>();
            }
            else
            {
                isMovable = false;
                isCitizen = false;
            }
        }
        else if (Check_Building)
        {
            Check_Building = false;
        }
        else if(isMovable)
        {
            isMovable = false;
        }
        else if(isCitizen)
        {
            isCitizen = false;
        }
    }

    public void Throw_RayCast(int range)
    {
        direction = transform.TransformDirection(Vector3.forward) * 5;
        Debug.DrawRay(transform.position, direction * range, Color.yellow);
        if (Physics.Raycast(transform.position, direction, out hit, range))
        {
            if (hit.collider.gameObject.layer == 23)
            {
                // Targets closer than 10 units never start a trip; permit is cleared instead. For
                // example, a wall 8 units away leaves StartTravel false.
                if (hit.distance >= 10)
                {
                    Hit_Point = hit.point;
                    StartTravel = true;
                }
                else
                {
                    permit = false;
                }
            }
        }

    }
    void ApplyRevForce_Vehicle()
    {
        Pulled_Car.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.up) * 400, ForceMode.Impulse);
        Pulled_Car.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.back) * 800, ForceMode.Impulse);
        CancelInvoke("ApplyRevForce_Vehicle");    
    }
    void Rotate_Off()
    {
        Rotate_Pulled_Car = false;
        CancelInvoke("Rotate_Off");
    }
    void ApplyRevForce_Citizen()
    {
        Pulled_FTC.PowerKicked();
        CitizenRigdBdy.AddForce(transform.TransformDirection(Vector3.up) * 2000, ForceMode.Impulse);
        CitizenRigdBdy.AddForce(transform.TransformDirection(Vector3.back) * 5000, ForceMode.Impulse);
        CancelInvoke("ApplyRevForce_Citizen");
    }
}
