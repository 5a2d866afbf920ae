/*
 * Copies locally stored upgrade, weapon, money, mission and level values from PlayerPrefs into the
 * static CloudVariables fields. It also provides a button hook that shows an interstitial ad
 * through the ad script's singleton.
 */
using UnityEngine;
using UnityEngine.UI;

public class Save_OnCloud : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
	public void Show_Exit_Interestial()
	{
		GoogleMobileAdsDemoScript.Instance.Show_I ();
	}
	public void PP()
	{
	}





	/// <summary>
	/// A key that is missing from PlayerPrefs reads as zero, so an absent local value sets the
	/// matching CloudVariables field to zero.
	/// </summary>
	public void Save_Data()
	{
		CloudVariables.ExtraHlth_F = PlayerPrefs.GetInt ("ExtraHlth");
		CloudVariables.HlthRegenSpeed_F = PlayerPrefs.GetInt ("HlthRegenSpeed");
		// StaminaIncSpeed and AttackSpeed are read as floats. PlayerPrefs keys are typed, so
		// GetInt on them would return the default rather than the stored value.
		CloudVariables.StaminaIncSpeed_F = PlayerPrefs.GetFloat ("StaminaIncSpeed");
		CloudVariables.WeaponPower_F = PlayerPrefs.GetInt ("WeaponPower");
		CloudVariables.AttackSpeed_F = PlayerPrefs.GetFloat ("AttackSpeed");
		CloudVariables.PunchDamageAmnt_F = PlayerPrefs.GetInt ("PunchDamageAmnt");
		CloudVariables.CarSpeed_F = PlayerPrefs.GetInt ("CarSpeed");
		CloudVariables.CarTorque_F = PlayerPrefs.GetInt ("CarTorque");
		CloudVariables.Gun1_F = PlayerPrefs.GetInt ("Gun1");
		CloudVariables.Gun2_F = PlayerPrefs.GetInt ("Gun2");
		CloudVariables.Gun3_F = PlayerPrefs.GetInt ("Gun3");
		CloudVariables.Gun4_F = PlayerPrefs.GetInt ("Gun4");
		CloudVariables.Gun5_F = PlayerPrefs.GetInt ("Gun5");
		CloudVariables.Gun6_F = PlayerPrefs.GetInt ("Gun6");
		CloudVariables.Money_Paisa_F = PlayerPrefs.GetInt ("Money_Paisa");
		CloudVariables.LevelSkills_F = PlayerPrefs.GetInt ("LevelSkills");
		CloudVariables.M1 = PlayerPrefs.GetInt ("M1");
		CloudVariables.M2 = PlayerPrefs.GetInt ("M2");
		CloudVariables.M3 = PlayerPrefs.GetInt ("M3");
		CloudVariables.M4 = PlayerPrefs.GetInt ("M4");
		CloudVariables.M5 = PlayerPrefs.GetInt ("M5");
		CloudVariables.M6 = PlayerPrefs.GetInt ("M6");
		CloudVariables.M7 = PlayerPrefs.GetInt ("M7");
		CloudVariables.M8 = PlayerPrefs.GetInt ("M8");
		CloudVariables.M9 = PlayerPrefs.GetInt ("M9");
		CloudVariables.M10 = PlayerPrefs.GetInt ("M10");
		CloudVariables.Final_Level_1_20 = PlayerPrefs.GetInt ("Final_Level_1_20");
	}


	public void ReloadData()
	{
	}

	void StartSaving()
	{
		// Cancels only pending Invoke calls of this same method.
		CancelInvoke ("StartSaving");
	}
}
