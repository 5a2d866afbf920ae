/*
 * Runs a twelve-step control tutorial once, while the saved "Training" value is 0. FixedUpdate
 * starts it and schedules Trained_1. Each Trained_N, called through Invoke, sets its Step flag,
 * starts the matching highlight animator, enables at most one real touch button, changes which
 * duplicate controls show and pops up an instruction. FixedUpdate ends a step on a press of its
 * real control or on GoNext, stops the highlight and schedules the next Trained_N two seconds
 * later. Step 12 ends with SkipTraining, which restores the controls and saves -1.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;
using I2.Loc;

public class Controls_Training : MonoBehaviour {

	public Animator[] 			CF_Anims;
	public GameObject[] 		Other_Obj;
	public TouchJoystick 		CF_JoyStick;
	public TouchButton[] 		CF_TouchBtns;
	public GameObject[] 		CF_Duplicate;
	/// <summary>
	/// True while a run is active; every Trained_N checks it, so calls already scheduled do nothing
	/// once SkipTraining clears it.
	/// </summary>
	private bool 				StartTraining;
	/// <summary>
	/// Stops FixedUpdate from scheduling Trained_1 again on every physics tick while "Training"
	/// still reads 0.
	/// </summary>
	private bool 				allow;
	public GameObject 			InstructionWindow;
	public Text 				InstructTXT;
	private string				str;
	public GameObject 			Dup_CF;
	public GameObject 			RightHandWpn;
	public GameObject 			Ins_Tmp;
	public GameObject 			SkipBtn;
	public Text 				NextTxt;

	private bool Step1, Step2, Step3, Step4, Step5, Step6, Step7, Step8;
	private bool Step9, Step10, Step11, Step12;

	/// <summary>
	/// Set by GoNext; only a step whose flag is set consumes it.
	/// </summary>
	private bool NextPlz;
	// Use this for initialization
	void Start () {
		allow = true;
	}
	
	void FixedUpdate() {
		if (PlayerPrefs.GetInt ("Training") == 0 && allow) {
			StartTraining = true;
			Invoke ("Trained_1", 1.5f);
			allow = false;
		}
		// If "Training" turns non-zero while a run is active, the run stops and allow is re-armed.
		if (PlayerPrefs.GetInt ("Training") != 0 && !allow && StartTraining) {
			StartTraining = false;
			allow = true;
		}

		//************
		//Steps Run
		//***********
		if (CF_JoyStick.Pressed () || Step1 && NextPlz) {
			// && binds tighter than ||, so a joystick press reaches this block whatever Step1
			// holds, while Next counts only during step 1. The button blocks below follow the same
			// rule.
			Cf_Anim_Play (0, false);
			SetNormalSize (CF_Anims [0].gameObject);
			Invoke ("Trained_2", 2.0f);
			Step1 = false;
			NextPlz = false;
		}
		if (CF_TouchBtns [0].Pressed () || Step2 && NextPlz) {
			Cf_Anim_Play (1, false);
			SetNormalSize (CF_Anims [1].gameObject);
			Invoke ("Trained_3", 2.0f);
			Step2 = false;
			NextPlz = false;
		}
		if (CF_TouchBtns [1].Pressed () || Step3 && NextPlz) {
			Cf_Anim_Play (2, false);
			SetNormalSize (CF_Anims [2].gameObject);
			Invoke ("Trained_4", 2.0f);
			Step3 = false;
			NextPlz = false;
		}
		if (CF_TouchBtns [2].Pressed () || Step4 && NextPlz) {
			Cf_Anim_Play (3, false);
			SetNormalSize (CF_Anims [3].gameObject);
			Invoke ("Trained_5", 2.0f);
			Step4 = false;
			NextPlz = false;
		}
		if (CF_TouchBtns [3].Pressed () || Step5 && NextPlz) {
			Cf_Anim_Play (4, false);
			SetNormalSize (CF_Anims [4].gameObject);
			Invoke ("Trained_6", 2.0f);
			Step5 = false;
			NextPlz = false;
		}
		if (CF_TouchBtns [4].Pressed () || Step6 && NextPlz) {
			Cf_Anim_Play (5, false);
			SetNormalSize (CF_Anims [5].gameObject);
			Invoke ("Trained_7", 2.0f);
			Step6 = false;
			NextPlz = false;
		}
		// Steps 7 to 12 have no real control checked here, so only Next ends them.
		if (Step7 && NextPlz) {
			Cf_Anim_Play (6, false);
			SetNormalSize (CF_Anims [6].gameObject);
			Invoke ("Trained_8", 2.0f);
			Step7 = false;
			NextPlz = false;
		}
		if (Step8 && NextPlz) {
			Cf_Anim_Play (7, false);
			SetNormalSize (CF_Anims [7].gameObject);
			Invoke ("Trained_9", 2.0f);
			Step8 = false;
			NextPlz = false;
		}
		if (Step9 && NextPlz) {
			Cf_Anim_Play (8, false);
			SetNormalSize (CF_Anims [8].gameObject);
			Invoke ("Trained_10", 2.0f);
			Step9 = false;
			NextPlz = false;
		}
		if (Step10 && NextPlz) {
			Cf_Anim_Play (9, false);
			SetNormalSize (CF_Anims [9].gameObject);
			Invoke ("Trained_11", 2.0f);
			Step10 = false;
			NextPlz = false;
		}
		if (Step11 && NextPlz) {
			Cf_Anim_Play (10, false);
			SetNormalSize (CF_Anims [10].gameObject);
			Invoke ("Trained_12", 2.0f);
			Step11 = false;
			NextPlz = false;
		}
		if (Step12 && NextPlz) {
			Cf_Anim_Play (11, false);
			SetNormalSize (CF_Anims [11].gameObject);
			Step12 = false;
			NextPlz = false;
			SkipTraining ();
		}
		// A Next that no shown step took is dropped, so it cannot skip the step that comes next.
		NextPlz = false;
	}
	/// <summary>
	/// Hides every Other_Obj and disables all touch buttons, since no index equals -1. Of the
	/// duplicates, only index 0 is hidden.
	/// </summary>
	void Trained_1(){
		if (StartTraining) {
			Dup_CF.SetActive (true);
			RightHandWpn.SetActive (false);
			Another_Set_Reset (false);
			Step1 = true;
			Cf_Anim_Play (0, true);
			CF_OriginalCntrls (-1,false);
			CF_DuplicateCntrls (0, false);
			SetText (1);
		}
		// Runs whether or not the step was set up, dropping any further pending calls of this
		// method; every Trained_N ends the same way.
		CancelInvoke ("Trained_1");
	}
	void Trained_2(){
		if (StartTraining) {
			Step2 = true;
			Cf_Anim_Play (1, true);
			// The joystick hidden here stays hidden through step 12 and only comes back in
			// SkipTraining.
			CF_JoyStick.gameObject.SetActive (false);
			// Up to step 7 the enabled button index is the step number minus two and the hidden
			// duplicate index is the step number minus one. Here that is button 0, which
			// FixedUpdate watches in step 2.
			CF_OriginalCntrls (0, false);
			CF_DuplicateCntrls (1, false);
			SetText (2);
		}
		CancelInvoke ("Trained_2");
	}
	void Trained_3(){
		if (StartTraining) {
			Step3 = true;
			Cf_Anim_Play (2, true);
			CF_JoyStick.gameObject.SetActive (false);
			CF_OriginalCntrls (1, false);
			CF_DuplicateCntrls (2, false);
			SetText (3);
		}
		CancelInvoke ("Trained_3");
	}
	void Trained_4(){
		if (StartTraining) {
			Step4 = true;
			Cf_Anim_Play (3, true);
			CF_JoyStick.gameObject.SetActive (false);
			CF_OriginalCntrls (2, false);
			CF_DuplicateCntrls (3, false);
			SetText (4);
		}
		CancelInvoke ("Trained_4");
	}
	void Trained_5(){
		if (StartTraining) {
			Step5 = true;
			Cf_Anim_Play (4, true);
			CF_JoyStick.gameObject.SetActive (false);
			CF_OriginalCntrls (3, false);
			CF_DuplicateCntrls (4, false);
			SetText (5);
		}
		CancelInvoke ("Trained_5");
	}
	void Trained_6(){
		if (StartTraining) {
			Step6 = true;
			Cf_Anim_Play (5, true);
			CF_JoyStick.gameObject.SetActive (false);
			CF_OriginalCntrls (4, false);
			CF_DuplicateCntrls (5, false);
			SetText (6);
		}
		CancelInvoke ("Trained_6");
	}
	void Trained_7(){
		if (StartTraining) {
			Step7 = true;
			Cf_Anim_Play (6, true);
			CF_JoyStick.gameObject.SetActive (false);
			// Step 7 brings the weapon back and shows only Other_Obj[0].
			RightHandWpn.SetActive (true);
			AnotherObj (0, false);
			CF_OriginalCntrls (5, false);
			CF_DuplicateCntrls (6, false);
			SetText (7);
		}
		CancelInvoke ("Trained_7");
	}
	void Trained_8(){
		if (StartTraining) {
			Step8 = true;
			Cf_Anim_Play (7, true);
			CF_JoyStick.gameObject.SetActive (false);
			AnotherObj (2, false);
			// From step 8 on, all touch buttons stay disabled, only duplicate 7 is hidden and only
			// Other_Obj[2] is shown.
			CF_OriginalCntrls (-1, false);
			CF_DuplicateCntrls (7, false);
			SetText (8);
		}
		CancelInvoke ("Trained_8");
	}
	void Trained_9(){
		if (StartTraining) {
			Step9 = true;
			Cf_Anim_Play (8, true);
			CF_JoyStick.gameObject.SetActive (false);
			AnotherObj (2, false);
			CF_OriginalCntrls (-1, false);
			CF_DuplicateCntrls (7, false);
			SetText (9);
		}
		CancelInvoke ("Trained_9");
	}
	void Trained_10(){
		if (StartTraining) {
			Step10 = true;
			Cf_Anim_Play (9, true);
			CF_JoyStick.gameObject.SetActive (false);
			AnotherObj (2, false);
			CF_OriginalCntrls (-1, false);
			CF_DuplicateCntrls (7, false);
			SetText (10);
		}
		CancelInvoke ("Trained_10");
	}
	void Trained_11(){
		if (StartTraining) {
			Step11 = true;
			Cf_Anim_Play (10, true);
			CF_JoyStick.gameObject.SetActive (false);
			AnotherObj (2, false);
			CF_OriginalCntrls (-1, false);
			CF_DuplicateCntrls (7, false);
			SetText (11);
		}
		CancelInvoke ("Trained_11");
	}
	void Trained_12(){
		if (StartTraining) {
			Step12 = true;
			Cf_Anim_Play (11, true);
			CF_JoyStick.gameObject.SetActive (false);
			AnotherObj (2, false);
			CF_OriginalCntrls (-1, false);
			CF_DuplicateCntrls (7, false);

			// On the last step the skip button hides and the Next label switches to its finish
			// term.
			SkipBtn.SetActive (false);
			NextTxt.text = "FINISH";
			NextTxt.GetComponent<Localize> ().SetTerm("FINISHED");

			SetText (12);
		}
		CancelInvoke ("Trained_12");
	}
	/// <summary>
	/// Indices 0 to 11 are passed, so CF_Anims needs at least twelve entries.
	/// </summary>
	void Cf_Anim_Play(int no, bool b){
		CF_Anims [no].enabled = b;
	}
	/// <summary>
	/// With b false, Other_Obj[no] is shown and the rest are hidden; an index out of range gives
	/// every object b.
	/// </summary>
	private void AnotherObj(int no, bool b){
		for (int i = 0; i < Other_Obj.Length; i++) {
			if (i != no) {
				Other_Obj [i].SetActive (b);
			} else {
				Other_Obj [i].SetActive (!b);
			}
		}
	}
	/// <summary>
	/// Every touch button gets enabled = b except index no, which gets !b; -1 matches none, so all
	/// get b.
	/// </summary>
	private void CF_OriginalCntrls(int no, bool b){
		for (int i = 0; i < CF_TouchBtns.Length; i++) {
			if (i != no) {
				CF_TouchBtns [i].enabled = b;
			} else {
				CF_TouchBtns [i].enabled = !b;
			}
		}
	}
	/// <summary>
	/// The reverse of CF_OriginalCntrls: index no gets b and all others get !b, so false hides one
	/// duplicate and shows the rest.
	/// </summary>
	private void CF_DuplicateCntrls(int no, bool b){
		for (int i = 0; i < CF_Duplicate.Length; i++) {
			if (i == no) {
				CF_Duplicate [i].SetActive (b);
			} else {
				CF_Duplicate [i].SetActive (!b);
			}
		}
	}
	/// <summary>
	/// Shows the window, plays its animation clip and sets the shared Extra_Sounds.PopUping flag
	/// before the text. Language 0 gets a version with blank lines between phrases, and any other
	/// value gets the single-line one. Step 6 has one text for all.
	/// </summary>
	private void SetText(int no){
		InstructionWindow.SetActive (true);
		Ins_Tmp.GetComponent<Animation> ().Play ("aaaaaaa");
		Extra_Sounds.PopUping = true;
		switch (no) {
		case 1:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Use This For\n\nMovement.";
			} else {
				str = "Use This For Movement.";
			}
			AssignStr (str);
			break;
		case 2:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Use this Button\n\nFor Fight And Fire.";
			} else {
				str = "Use this Button For Fight And Fire.";
			}
			AssignStr (str);
			break;
		case 3:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Using this Button\n\nYou Can Zoom\n\nIn/Out.";
			} else {
				str = "Using this Button You Can Zoom In/Out.";
			}
			AssignStr (str);
			break;
		case 4:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Use For Jump If\n\nDouble Tap Then\n\nTake Long Jump.";
			} else {
				str = "Use For Jump If Double Tap Then Take Long Jump.";
			}
			AssignStr (str);
			break;
		case 5:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Use For Stick To\n\nBuilding Or Pull\n\nMovable Objects.";
			} else {
				str = "Use For Stick To Building Or Pull Movable Objects.";
			}
			AssignStr (str);
			break;
		case 6:
			str = "Use For Power Kick.";
			AssignStr (str);
			break;
		case 7:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Shows Active\n\nWeapon And Change\n\nWeapon if Any.";
			} else {
				str = "Shows Active Weapon And Change Weapon if Any.";
			}
			AssignStr (str);
			break;
		case 8:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "Use This To Pause\n\nGame.";
			} else {
				str = "Use This To Pause Game.";
			}
			AssignStr (str);
			break;
		case 9:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "This is Your\n\nStamina-Bar";
			} else {
				str = "This is Your Stamina";
			}
			AssignStr (str);
			break;
		case 10:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "This is Your\n\nHealth-Bar";
			} else {
				str = "This is Your HealthBar";
			}
			AssignStr (str);
			break;
		case 11:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "This is Your Police\n\nAlert";
			} else {
				str = "This is Your Police Alert";
			}
			AssignStr (str);
			break;
		case 12:
			if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
				str = "This is Your\n\nMoney";
			} else {
				str = "This is Your Money";
			}
			AssignStr (str);
			break;
		}
	}
	/// <summary>
	/// The English sentence also serves as the Localize term, so the two variants of a step are
	/// separate terms.
	/// </summary>
	void AssignStr(string str){
		InstructTXT.text = str;
		InstructTXT.GetComponent<Localize> ().SetTerm(str);
	}
	void StopAnim(){
		CancelInvoke ("StopAnim");
	}
	/// <summary>
	/// Puts the control back to scale 1 once its highlight animator is stopped.
	/// </summary>
	void SetNormalSize(GameObject MyObj){
		MyObj.GetComponent<RectTransform> ().localScale = Vector3.one;
	}
	void Another_Set_Reset(bool b) {
		for (int i = 0; i < Other_Obj.Length; i++) {
			Other_Obj [i].SetActive (b);
		}
	}
	/// <summary>
	/// Only records the request; FixedUpdate acts on it in its next tick.
	/// </summary>
	public void GoNext(){
		NextPlz = true;
	}
	/// <summary>
	/// Clears StartTraining first so that pending Trained_N calls do nothing. It then undoes every
	/// step's changes: animators off at scale 1, Other_Obj shown, joystick and all touch buttons
	/// enabled. Saving -1 keeps FixedUpdate from starting the run again.
	/// </summary>
	public void SkipTraining(){
		StartTraining = false;
		Dup_CF.SetActive (false);
		RightHandWpn.SetActive (true);
		InstructionWindow.SetActive (false);
		for (int i = 0; i < CF_Anims.Length; i++) {
			Cf_Anim_Play (i, false);
			SetNormalSize (CF_Anims [i].gameObject);
		}
		Another_Set_Reset (true);
		CF_JoyStick.enabled = true;
		CF_JoyStick.gameObject.SetActive (true);
		CF_OriginalCntrls (-1,true);
		PlayerPrefs.SetInt ("Training", -1);
	}
}
