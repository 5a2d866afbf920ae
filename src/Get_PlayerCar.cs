using UnityEngine;
using Opsive.ThirdPersonController;

/// <summary>
/// Puts the player into a drivable car and back on foot, and holds the player's objects and
/// canvases that other scripts switch.
/// </summary>
public class Get_PlayerCar : MonoBehaviour
{
    public GameObject MainPlayer;
    public GameObject Player_MainCam;
    public GameObject MainCanvas;
    public GameObject CFCanvas;
    public GameObject RCC_Canvas;
    public GameObject RCC_Camera;
    public GameObject FireBtn;
    public GameObject CarEnter_Btn;
    public GameObject Glidr_Btn, E_Glidr_Btn;
    public Transform Player_Arrow;
    public CharacterHealth MyHlth;
    public Activating_Mission Active_Missn;
    /// <summary>
    /// Drivable car number N replaces a traffic car whose trigger is tagged "CarN".
    /// </summary>
    public GameObject[] PlayerCars;
    public ShootableWeapon Sniper_Gun;
    public GameObject Bullet_Projectile;
    GameObject Current_Car;
    string Car_Tag;
    /// <summary>
    /// Static, so the count for challenge 5 survives a restart of the play area.
    /// </summary>
    static int CarCnt;
    private static Get_PlayerCar instance;

    public static Get_PlayerCar Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
    }

    /// <summary>
    /// A new drivable car takes the traffic car's place, name and health; the traffic car is
    /// hidden.
    /// </summary>
    public void Active_PlayerCar(GameObject car, int no, int health)
    {
        GameObject newCar = Instantiate(PlayerCars[no], car.transform.position, car.transform.rotation);
        newCar.name = car.name;
        newCar.SetActive(true);
        car.SetActive(false);
        In_Car(newCar);
        newCar.GetComponentInChildren<Car_Health>().Car_Hlth = health;
        Hv_Chalng();
    }

    public void Get_SameCar(GameObject car)
    {
        In_Car(car);
    }

    /// <summary>
    /// The player steps out on the car's left; the car's trigger becomes "AfterCar" so the same
    /// car can be taken again.
    /// </summary>
    public void Deactive_PlayerCar()
    {
        if (Current_Car == null)
        {
            return;
        }
        MainPlayer.transform.parent = null;
        Player_MainCam.transform.parent = null;
        RCC_Camera.transform.parent = null;
        Vector3 beside = Current_Car.transform.position - Current_Car.transform.right * 2.5f;
        Player_MainCam.transform.position += beside - MainPlayer.transform.position;
        MainPlayer.transform.position = beside;
        Current_Car.tag = Car_Tag;
        foreach (Collider col in Current_Car.GetComponentsInChildren<Collider>())
        {
            if (col.tag.StartsWith("Car"))
            {
                col.tag = "AfterCar";
            }
        }
        Current_Car = null;
        Car_Set(false);
    }

    /// <summary>
    /// The player and its camera ride along hidden as the car's children, as on the glider.
    /// </summary>
    void In_Car(GameObject car)
    {
        Current_Car = car;
        Car_Tag = car.tag;
        car.tag = "Player";
        MainPlayer.transform.parent = car.transform;
        Player_MainCam.transform.parent = car.transform;
        RCC_Camera.transform.position = car.transform.position - car.transform.forward * 7 + Vector3.up * 3;
        RCC_Camera.transform.LookAt(car.transform);
        RCC_Camera.transform.parent = car.transform;
        // Hidden so Touched_Control can show it again beside the car after getting out.
        CarEnter_Btn.SetActive(false);
        Car_Set(true);
    }

    void Car_Set(bool b)
    {
        MainPlayer.SetActive(!b);
        Player_MainCam.SetActive(!b);
        MainCanvas.SetActive(!b);
        CFCanvas.SetActive(!b);
        RCC_Canvas.SetActive(b);
        RCC_Camera.SetActive(b);
    }

    /// <summary>
    /// True shows the take-glider button; false hides it and shows the drop-glider button.
    /// </summary>
    public void Glidr_Btn_Set(bool b)
    {
        Glidr_Btn.SetActive(b);
        if (!b)
        {
            E_Glidr_Btn.SetActive(true);
        }
    }

    public void E_Glidr_Btn_Set(bool b)
    {
        E_Glidr_Btn.SetActive(b);
    }

    /// <summary>
    /// Mission 12: the sniper fires the bullet-camera projectile until NullProjectiles.
    /// </summary>
    public void SetProjectile()
    {
        Sniper_Gun.m_Projectile = Bullet_Projectile;
    }

    public void NullProjectiles()
    {
        Sniper_Gun.m_Projectile = null;
    }

    /// <summary>
    /// Counts cars taken while challenge 5 is active; the third completes it.
    /// </summary>
    void Hv_Chalng()
    {
        if (Task_List.Instance.active_5)
        {
            CarCnt++;
            if (CarCnt == 3)
            {
                Debug.Log("5_Done");
                Task_List.Instance.active_5 = false;
                PlayerPrefs.SetInt("5_F_M", -1);
                Daily_Challenge.Instance.CheckAndStart(5);
            }
        }
    }
}
