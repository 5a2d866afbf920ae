/*
 * Builds the player's starting inventory from saved purchase flags, and can refill ammo from saved
 * counts. Start enables the Inventory component. For each of the keys Gun1 to Gun6 whose stored
 * value is -1, it writes that gun's PrimaryType and Consumabletype entries into consecutive
 * m_DefaultLoadout slots after SeqNo. SetBullets sets one gun's consumable amount to its saved
 * loaded plus unloaded rounds. Awake keeps only the first instance.
 */
using UnityEngine;
using Opsive.ThirdPersonController.Inventory;
using Opsive.ThirdPersonController;

public class FetchValve : MonoBehaviour {

    public GameObject[] Allguns;
    /// <summary>
    /// PrimaryType[i] and Consumabletype[i] pair gun i with its ammo, so both arrays need at least
    /// six entries for the checks in Start.
    /// </summary>
    public ItemAmount[] PrimaryType;
    public ItemAmount[] Consumabletype;
    public ItemAmount[] Throwable;
    int j, k, l, z;
    int CURRENT_GUN;
    float M_accuracy, M_bullet, M_reloadtime, M_fireRtae, M_power;
    public GameObject Playermesh;
    public GameObject playerhand;
    public int SeqNo;
    public static FetchValve instance = null;

    public static FetchValve Instance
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
        instance = this;
    }

    void Start ()
    {
        j = PlayerPrefs.GetInt("PrimaryGunEquip");
        k = PlayerPrefs.GetInt("SecondaryGunEquip");
        l = PlayerPrefs.GetInt("ExtraGun");
        GetComponent<Inventory>().enabled = true;
        if (PlayerPrefs.GetInt("Gun1") == -1)
        {
            // SeqNo += 1 increments before indexing, so the first slot written is SeqNo + 1 and
            // the slot at the starting SeqNo is left as the Inventory had it. For example, with
            // SeqNo 0 and only Gun1 and Gun3 at -1, slots 1–2 get gun 0 and slots 3–4 get gun 2.
            // If all six are -1, writes reach SeqNo + 12, which must fit within m_DefaultLoadout
            // or this throws.
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = PrimaryType[0];
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = Consumabletype[0];
        }
        if (PlayerPrefs.GetInt("Gun2") == -1)
        {
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = PrimaryType[1];
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = Consumabletype[1];
        }
        if (PlayerPrefs.GetInt("Gun3") == -1)
        {
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = PrimaryType[2];
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = Consumabletype[2];
        }
        if (PlayerPrefs.GetInt("Gun4") == -1)
        {
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = PrimaryType[3];
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = Consumabletype[3];
        }
        if (PlayerPrefs.GetInt("Gun5") == -1)
        {
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = PrimaryType[4];
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = Consumabletype[4];
        }
        if (PlayerPrefs.GetInt("Gun6") == -1)
        {
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = PrimaryType[5];
            GetComponent<Inventory>().m_DefaultLoadout[SeqNo += 1] = Consumabletype[5];
        }
    }

    void Update ()
    {
    }

    void SetBullets(int gunno)
    {
        // gunno indexes Consumabletype. For example, PistolLoaded 12 and PistolUnLoad 36 give gun
        // 0 an amount of 48. Values outside 0–5 change nothing.
        if (gunno == 0)
        {
            Consumabletype[0].Initialize(Consumabletype[0].ItemType, PlayerPrefs.GetInt("PistolLoaded") + PlayerPrefs.GetInt("PistolUnLoad"));
        }
        else if (gunno == 1)
        {
            Consumabletype[1].Initialize(Consumabletype[1].ItemType, PlayerPrefs.GetInt("machin_GunLoaded") + PlayerPrefs.GetInt("machin_GunUnLoad"));
        }
        else if (gunno == 2)
        {
            Consumabletype[2].Initialize(Consumabletype[2].ItemType, PlayerPrefs.GetInt("RifleLoaded") + PlayerPrefs.GetInt("RifleUnLoad"));
        }
        else if (gunno == 3)
        {
            Consumabletype[3].Initialize(Consumabletype[3].ItemType, PlayerPrefs.GetInt("SecondLoaded") + PlayerPrefs.GetInt("SecondUnLoad"));
        }
        else if (gunno == 4)
        {
            Consumabletype[4].Initialize(Consumabletype[4].ItemType, PlayerPrefs.GetInt("Shot_GunLoaded") + PlayerPrefs.GetInt("Shot_GunUnLoad"));
        }
        else if (gunno == 5)
        {
            Consumabletype[5].Initialize(Consumabletype[5].ItemType, PlayerPrefs.GetInt("sniperLoaded") + PlayerPrefs.GetInt("sniperUnLoad"));
        }
    }
}
