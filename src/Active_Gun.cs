/*
 * Tracks which of the player's held items is active, sets that item's damage, and tells
 * Fist_To_Citizen whether a fire press has ammo. WhichItemIsSelected runs one second after start
 * and half a second after each Next Item press. It records the active item's index, calls
 * BulletDamageSet and freezes that item's physics. Update then uses Gun_Active and the
 * loaded-bullet label to set the static Fist_To_Citizen.run. A second instance destroys its own
 * GameObject in Awake, so Instance keeps pointing to the first.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

public class Active_Gun : MonoBehaviour
{
    public GameObject[] Fist_PlayerGun;
    public int BulletDamage;
    public Text LoadedBlts;
    public bool Gun_Active;
    /// <summary>
    /// Static, so the selected index outlives this instance and stays readable through the class.
    /// </summary>
    public static int ItemSelectedNo = 0;
    public static bool Crime_Running;
    public static int Crime_Rate;
    public static Active_Gun instance;

    public static Active_Gun Instance
    { get
        { return instance; }
    }

    void Awake()
    {
        if(instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        instance = this;
    }

	// Use this for initialization
	void Start () {

        // Static fields keep their values across scene loads, so Start resets them.
        Gun_Active = false;
        Crime_Running = false;
        Crime_Rate = 0;
        Invoke("WhichItemIsSelected", 1);
   }
	
	// Update is called once per frame
	void Update () {
        if (CF2Input.GetButtonDown("Next Item"))
        {
            // Gun_Active stays false until the delayed check runs, so Fire1 is ignored during that
            // half second.
            Invoke("WhichItemIsSelected", 0.5f);
            Gun_Active = false;
        }
        if (Gun_Active && CF2Input.GetButtonDown("Fire1"))
        {
            // Compares label text, so only the exact string "0" counts as empty. A run of 1 marks
            // a loaded shot and -1 an empty one.
            if (LoadedBlts.text != "0")
            {
                Fist_To_Citizen.run = 1;
            }
            else
            {
                Fist_To_Citizen.run = -1;
            }
        }
    }

    public void WhichItemIsSelected()
    {
        // Every entry is visited, so if several are active the highest index wins. If none is
        // active, Gun_Active and ItemSelectedNo keep their previous values.
        for (int x = 0; x < Fist_PlayerGun.Length; x++)
        {
            if (Fist_PlayerGun[x].activeSelf)
            {
                Gun_Active = true;
                ItemSelectedNo = x;
                BulletDamageSet();
                // A held item gets a disabled collider and a kinematic body, so it no longer
                // collides or falls.
                if (Fist_PlayerGun[x].GetComponent<BoxCollider>() && Fist_PlayerGun[x].GetComponent<Rigidbody>())
                {
                    Fist_PlayerGun[x].GetComponent<BoxCollider>().enabled = false;
                    Fist_PlayerGun[x].GetComponent<Rigidbody>().isKinematic = true;
                }
            }
        }
        CancelInvoke("WhichItemIsSelected");
    }

    public void BulletDamageSet()
    {
        // Damage is a base value per item index plus the WeaponPower upgrade, and it is also saved
        // under BulletDamage. For example, index 1 with WeaponPower 5 gives 35 + 5 = 40. Indices
        // outside 0–5 leave BulletDamage unchanged.
        if (ItemSelectedNo == 0)
        {
            BulletDamage = 10 + PlayerPrefs.GetInt("WeaponPower");
            PlayerPrefs.SetInt("BulletDamage", BulletDamage);
        }
        else if (ItemSelectedNo == 1)
        {
            BulletDamage = 35 + PlayerPrefs.GetInt("WeaponPower");
            PlayerPrefs.SetInt("BulletDamage", BulletDamage);
        }
        else if (ItemSelectedNo == 2)
        {
            BulletDamage = 20 + PlayerPrefs.GetInt("WeaponPower");
            PlayerPrefs.SetInt("BulletDamage", BulletDamage);
        }
        else if (ItemSelectedNo == 3)
        {
            BulletDamage = 30 + PlayerPrefs.GetInt("WeaponPower");
            PlayerPrefs.SetInt("BulletDamage", BulletDamage);
        }
        else if (ItemSelectedNo == 4)
        {
            BulletDamage = 30 + PlayerPrefs.GetInt("WeaponPower");
            PlayerPrefs.SetInt("BulletDamage", BulletDamage);
        }
        else if (ItemSelectedNo == 5)
        {
            BulletDamage = 50 + PlayerPrefs.GetInt("WeaponPower");
            PlayerPrefs.SetInt("BulletDamage", BulletDamage);
        }
    }
}
