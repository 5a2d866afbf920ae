/*
 * Keeps car speed and torque upgrade levels in PlayerPrefs, writes defaults on first run, and
 * loads both into fields and optional sliders. Each buy method raises one level, saves it,
 * refreshes its slider and passes the price to CuttingMoney_Skills.Instance.Money_Cutting. Awake
 * keeps one static instance and destroys the GameObject of any later copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Car_Manager : MonoBehaviour {

	public int 		IncSpeed;
	public Slider 	SpeedSlider;
	public int 		IncTorque;
	public Slider 	TorqSlider;

	static Car_Manager instance = null; 
	public static Car_Manager Instance{get{return instance;}}
	void Awake(){
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		instance = this;
	}
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so the defaults are written once, and -1 marks that this has
		// been done.
		if (PlayerPrefs.GetInt ("DummyCar") == 0) {
			PlayerPrefs.SetInt ("CarSpeed", 50);
			PlayerPrefs.SetInt ("CarTorque", 2000);

			PlayerPrefs.SetInt ("DummyCar", -1);	
		}

		Checking_Dude ();
	}

	public void Inc_Speed(){

		// Steps of 50 from the default 50 reach the 300 cap after five buys. The balance must be
		// above the price, so a balance of exactly 5000 is refused.
		if (IncSpeed < 300) {
			if (PlayerPrefs.GetInt ("Money_Paisa") > 5000) {
				IncSpeed = IncSpeed + 50;
				PlayerPrefs.SetInt ("CarSpeed", IncSpeed);
				SetSpeed_DisplayPTS ();
				CuttingMoney_Skills.Instance.Money_Cutting (5000);
			}
		} 
	}

	public void Inc_Torque(){
		if (IncTorque < 2500) {
			if (PlayerPrefs.GetInt ("Money_Paisa") > 5000) {
				IncTorque = IncTorque + 100;
				PlayerPrefs.SetInt ("CarTorque", IncTorque);
				SetTorque_DisplayPTS ();
				CuttingMoney_Skills.Instance.Money_Cutting (5000);
			}
		}
	}
	private void SetSpeed_DisplayPTS() {
		if (SpeedSlider != null) {
			SpeedSlider.value = PlayerPrefs.GetInt ("CarSpeed");

		}
	}
	private void SetTorque_DisplayPTS() {
		if (TorqSlider != null) {
			TorqSlider.value = PlayerPrefs.GetInt ("CarTorque");
		}
	}

	public void Checking_Dude(){
		IncSpeed = PlayerPrefs.GetInt ("CarSpeed");
		IncTorque = PlayerPrefs.GetInt ("CarTorque");
		SetSpeed_DisplayPTS ();
		SetTorque_DisplayPTS ();
	}
}
