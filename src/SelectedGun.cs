/*
 * Runs the gun shop screen. Gun_No, set from outside, picks one of six guns, and BuyGun_Now or
 * FreePurchase hands it to the player. Both paths switch the gun's pickup collider to a trigger,
 * set Time.timeScale to 1, record ownership in PlayerPrefs and close the screen. Only a paid
 * purchase charges Money_Paisa, sets the ammo amount and calls Mission_Stuff.
 */
using Opsive.ThirdPersonController;
using UnityEngine;

public class SelectedGun : MonoBehaviour
{
    public GameObject MyGunScreen;
    public SphereCollider[] MyGuns_Models;
    public GameObject No_MoneyScreen;
    public static int Gun_No = 0;

    private int cnt1, cnt2, cnt3, cnt4, cnt5, cnt6;
    private static SelectedGun instance;
    public static SelectedGun Instance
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
    void Start()
    {

    }
    void Update()
    {

    }
    /// <summary>
    /// Maps Gun_No 1 to 6 onto fixed prices; any other value does nothing. MyGuns_Models is indexed
    /// by that number, so it needs at least seven entries.
    /// </summary>
    public void BuyGun_Now()
    {
        if (Gun_No == 1)
        {
            Purchased(600, 1);
        }
        if (Gun_No == 2)
        {
            Purchased(750, 2);
        }
        if (Gun_No == 3)
        {
            Purchased(490, 3);
        }
        if (Gun_No == 4)
        {
            Purchased(780, 4);
        }
        if (Gun_No == 5)
        {
            Purchased(890, 5);
        }
        if (Gun_No == 6)
        {
            Purchased(999, 6);
        }
    }

    public void FreePurchase()
    {
        if (Gun_No == 1)
        {
            FreeGun(1);
        }
        if (Gun_No == 2)
        {
            FreeGun(2);
        }
        if (Gun_No == 3)
        {
            FreeGun(3);
        }
        if (Gun_No == 4)
        {
            FreeGun(4);
        }
        if (Gun_No == 5)
        {
            FreeGun(5);
        }
        if (Gun_No == 6)
        {
            FreeGun(6);
        }
    }
    /// <summary>
    /// Gives the gun without touching money, the item amount or Mission_Stuff.
    /// </summary>
    void FreeGun(int GunNo)
    {
        MyGuns_Models[GunNo].isTrigger = true;
        ResumeGame();
        AddPermanent(GunNo);
        MyGunScreen.SetActive(false);
    }
    void Purchased(int amnt, int GunNo)
    {
        // Money must exceed the price. With gun 2 at 750, a balance of 800 leaves 50, while a
        // balance of exactly 750 shows the no-money screen.
        if (PlayerPrefs.GetInt("Money_Paisa") > amnt)
        {
            MyGuns_Models[GunNo].isTrigger = true;
            MyGuns_Models[GunNo].GetComponent<ItemPickup>().m_ItemList[1].Amount =  200;
            PlayerPrefs.SetInt("Money_Paisa", PlayerPrefs.GetInt("Money_Paisa") - amnt);
            Mission_Stuff.Instance.ReAdded();
            ResumeGame();
            AddPermanent(GunNo);
            MyGunScreen.SetActive(false);

        }
        else
        {
            MyGunScreen.SetActive(false);
            No_MoneyScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Writes GunN as -1 once per instance; the cnt fields skip repeat writes for the same gun
    /// during this object's life.
    /// </summary>
    void AddPermanent(int GunNo)
    {
        if (GunNo == 1 && cnt1 == 0)
        {
            PlayerPrefs.SetInt("Gun1", -1);
            cnt1++;
        }
        if (GunNo == 2 && cnt2 == 0)
        {
            PlayerPrefs.SetInt("Gun2", -1);
            cnt2++;
        }
        if (GunNo == 3 && cnt3 == 0)
        {
            PlayerPrefs.SetInt("Gun3", -1);
            cnt3++;
        }
        if (GunNo == 4 && cnt4 == 0)
        {
            PlayerPrefs.SetInt("Gun4", -1);
            cnt4++;
        }
        if (GunNo == 5 && cnt5 == 0)
        {
            PlayerPrefs.SetInt("Gun5", -1);
            cnt5++;
        }
        if (GunNo == 6 && cnt6 == 0)
        {
            PlayerPrefs.SetInt("Gun6", -1);
            cnt6++;
        }
    }
    public void ResumeGame()
    {
        Time.timeScale = 1;
    }
}
