/*
 * Keeps three persisted player upgrades, extra health, health regen speed and stamina gain,
 * writing defaults on first run and loading them into fields and optional sliders. Each buy method
 * checks a cap and the saved balance, raises the value, saves it, refreshes its slider and passes
 * the price to CuttingMoney_Skills.Instance.Money_Cutting. Awake keeps one static instance and
 * destroys later copies.
 */
using UnityEngine;
using UnityEngine.UI;
public class Health_Manager : MonoBehaviour {
	public int 				Extra_Hlth;
	public Slider 	ExtraHlth;
	public int 				Regen_Speed;
	public Slider 	HlthRegen;
	public float 			Stamina_Speed;
	public Slider 	StaminaInc;
	static Health_Manager instance = null; 
	public static Health_Manager Instance{get{return instance;}}
	void Awake(){
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		instance = this;
	}
	// Use this for initialization
	void Start () {
		// A missing key reads 0, so the defaults are written once, and -1 records that.
		if (PlayerPrefs.GetInt ("DummyHlth") == 0) {
			PlayerPrefs.SetInt ("ExtraHlth", 80);
			PlayerPrefs.SetInt ("HlthRegenSpeed", 0);
			PlayerPrefs.SetFloat ("StaminaIncSpeed", 0.09f);

			PlayerPrefs.SetInt ("DummyHlth", -1);	
		}

		Checking_Dude ();
	}

	public void Inc_RegenHlthSpeed(){

		// Regen goes from 0 to 5 in five buys of 5000. The balance must exceed the price, so
		// exactly 5000 is refused.
		if (Regen_Speed < 5) {
			if (PlayerPrefs.GetInt ("Money_Paisa") > 5000) {
				Regen_Speed = Regen_Speed + 1;
				PlayerPrefs.SetInt ("HlthRegenSpeed", Regen_Speed);
				SetHlthRegen_DisplayPTS ();
				CuttingMoney_Skills.Instance.Money_Cutting (5000);
			}
		} 
	}

	public void Inc_ExtraHlth(){

		// From the default 80, five buys at +10 reach the 130 cap, each costing 10000.
		if (Extra_Hlth < 130) {
			if (PlayerPrefs.GetInt ("Money_Paisa") > 10000) {
				Extra_Hlth = Extra_Hlth + 10;
				PlayerPrefs.SetInt ("ExtraHlth", Extra_Hlth);
				SetExtraHlth_DisplayPTS ();
				CuttingMoney_Skills.Instance.Money_Cutting (10000);
			}
		} 
	}
	public void Inc_StaminaSpeed(){

		// Stored as a float, unlike the two int values, and raised in steps of 0.01 from the
		// default 0.09.
		if (Stamina_Speed < 0.15f) {
			if (PlayerPrefs.GetInt ("Money_Paisa") > 5000) {
				Stamina_Speed = Stamina_Speed + 0.01f;
				PlayerPrefs.SetFloat ("StaminaIncSpeed", Stamina_Speed);
				SetStaminaSpeed_DisplayPTS ();
				CuttingMoney_Skills.Instance.Money_Cutting (5000);
			}
		} 
	}
	private void SetExtraHlth_DisplayPTS() {
		if (ExtraHlth != null) {
			ExtraHlth.value = PlayerPrefs.GetInt ("ExtraHlth");

		}
	}
	private void SetHlthRegen_DisplayPTS() {
		if (HlthRegen != null) {
			HlthRegen.value = PlayerPrefs.GetInt ("HlthRegenSpeed");
		}
	}
	private void SetStaminaSpeed_DisplayPTS() {
		if (StaminaInc != null) {
			StaminaInc.value = PlayerPrefs.GetFloat ("StaminaIncSpeed");
		}
	}
	public void Checking_Dude(){
		Extra_Hlth = PlayerPrefs.GetInt ("ExtraHlth");
		Regen_Speed = PlayerPrefs.GetInt ("HlthRegenSpeed");
		Stamina_Speed = PlayerPrefs.GetFloat ("StaminaIncSpeed");
		SetExtraHlth_DisplayPTS ();
		SetHlthRegen_DisplayPTS ();
		SetStaminaSpeed_DisplayPTS ();
	}
}
