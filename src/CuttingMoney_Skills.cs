using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Takes an upgrade's price from the saved money and shows the new balance.
/// </summary>
public class CuttingMoney_Skills : MonoBehaviour
{
    public Text Money_Txt;
    private static CuttingMoney_Skills instance;

    public static CuttingMoney_Skills Instance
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

    void Start()
    {
        Money_Txt.text = PlayerPrefs.GetInt("Money_Paisa").ToString();
    }

    /// <summary>
    /// No balance check here; the callers check the money before cutting.
    /// </summary>
    public void Money_Cutting(int amnt)
    {
        PlayerPrefs.SetInt("Money_Paisa", PlayerPrefs.GetInt("Money_Paisa") - amnt);
        Money_Txt.text = PlayerPrefs.GetInt("Money_Paisa").ToString();
    }
}
