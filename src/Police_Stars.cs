/*
 * Shows the wanted level as partly filled star images, read from the shared Active_Gun.Crime_Rate.
 * ResetStars runs at Start and also zeroes Crime_Rate and SpawnPoliceCar.Rcc_Pol_CNT, so the
 * stars, the crime level and the police count restart together.
 */
using UnityEngine;
using UnityEngine.UI;

public class Police_Stars : MonoBehaviour
{
    public Image[] FillStars;
    private static Police_Stars instance = null;
    public static Police_Stars Instance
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
    private void Start()
    {
        ResetStars();
    }
    public void ResetStars()
    {
        for (int i = 0; i < FillStars.Length; i++)
        {
            FillStars[i].fillAmount = 0;
        }
        Active_Gun.Crime_Rate = 0;
        SpawnPoliceCar.Rcc_Pol_CNT = 0;
        CancelInvoke("ResetStars");
    }
    /// <summary>
    /// Each level fills the earlier stars fully and the next one by half; for example, Crime_Rate 3
    /// gives stars 0 and 1 full and star 2 half. Nothing here writes zero, so only ResetStars
    /// empties stars. A rate of 5 or more needs at least five images, and a rate of 0 or less
    /// changes nothing.
    /// </summary>
    public void Star_Display()
    {
        if (Active_Gun.Crime_Rate == 1)
        {
            FillStars[0].fillAmount = 0.5f;
        }
        else if (Active_Gun.Crime_Rate == 2)
        {
            FillStars[0].fillAmount = 1f;
            FillStars[1].fillAmount = 0.5f;
        }
        else if (Active_Gun.Crime_Rate == 3)
        {
            FillStars[0].fillAmount = 1f;
            FillStars[1].fillAmount = 1f;
            FillStars[2].fillAmount = 0.5f;
        }
        else if (Active_Gun.Crime_Rate == 4)
        {
            FillStars[0].fillAmount = 1f;
            FillStars[1].fillAmount = 1f;
            FillStars[2].fillAmount = 1f;
            FillStars[3].fillAmount = 0.5f;
        }
        else if (Active_Gun.Crime_Rate >= 5)
        {
            FillStars[0].fillAmount = 1f;
            FillStars[1].fillAmount = 1f;
            FillStars[2].fillAmount = 1f;
            FillStars[3].fillAmount = 1f;
            FillStars[4].fillAmount = 0.5f;
        }
        CancelInvoke("Star_Display");
    }
}
