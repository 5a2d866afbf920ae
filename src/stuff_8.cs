/*
 * Each frame, writes the stored ExtraHlth preference after a "/ " and the player car's current
 * health, truncated to an integer, into two labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class stuff_8 : MonoBehaviour {
    public Text SelfTxt;
    public Text Showed;
	// Use this for initialization
	void Start () {
        SetHlth();
	}
	
	// Update is called once per frame
	void Update () {
        if (!PlayerPrefs.GetInt("ExtraHlth").ToString().Equals(SelfTxt.text))
        {
            SelfTxt.text = "/ " + PlayerPrefs.GetInt("ExtraHlth");
        }
        if (!Showed.text.Equals(Get_PlayerCar.Instance.MyHlth.m_CurrentHealth.ToString()))
        {
            Showed.text = (int)Get_PlayerCar.Instance.MyHlth.m_CurrentHealth + "" + "";
        }
	}
    /// <summary>
    /// Until the first Update, Showed holds the stored ExtraHlth value.
    /// </summary>
    private void SetHlth() {
        Showed.text = PlayerPrefs.GetInt("ExtraHlth").ToString();
    }
}
