/*
 * Runs one timed mission at a time through a single shared instance. StartMission picks a
 * Mission_Time entry by a 1-based number, spawns its prefab and starts a countdown that Update
 * ticks every frame. A mission ends in one of two ways: MissionFailed, which runs when the
 * countdown hits zero or a caller reports failure, or OnCompleted, which raises saved progress
 * counters, adds the reward to the saved money and pauses the game. Both ways clear the spawned
 * object, reset the kill count and set Activating_Mission.RestartMission. The static fields let
 * other scripts read the mission state, and Chk_Terror turns the kill count into completion of
 * particular missions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mission_Stuff : MonoBehaviour {

	/// <summary>
	/// Pairs two scene objects so that ActiveBigdata can hide one and show the other.
	/// </summary>
	[System.Serializable]
	public class SetOfMission
	{
		public GameObject OldMission;
		public GameObject NewMissions;
	}

	public SetOfMission[] SetMissionSeq;

	/// <summary>
	/// Per-mission settings; StartMission reads entry no - 1 for mission number no.
	/// </summary>
	[System.Serializable]
	public class Mission_Time{
		public GameObject Mission;
		public float Timer;
		public int Reward_Amnt;
	}
	public Mission_Time[] dataArray;

	/// <summary>
	/// The object spawned by StartMission; both end paths destroy it.
	/// </summary>
	GameObject Curnt_Misn;
	/// <summary>
	/// True from StartMission until an end path runs. It is static, so loading a scene does not
	/// clear it, which is why Start resets it.
	/// </summary>
	public static bool misn_running = false;

	public static int MainMissionNo;
	public GameObject YouWin_Alert,TimeLeft_Alert,YouLost_Alert;
	public Text Money_Paisa;

	public GameObject Arrow;
	public GameObject Money_Anim;
	public Text Anim_txt;
	public Text timerLabel;
	/// <summary>
	/// Remaining seconds of the countdown. OnCompleted does nothing while this equals exactly 1.
	/// </summary>
	public float time;
	bool StartTimer = false;
	/// <summary>
	/// Compared against 4 in Chk_Terror. It is set back to 0 in Start and on every end path.
	/// </summary>
	public static int TrrorKillCnt;
	private static Mission_Stuff instance;

	public static Mission_Stuff Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// The first instance becomes the shared one; any later duplicate destroys its whole GameObject
	/// and returns before it can replace it.
	/// </summary>
	void Awake(){
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
	}


	void Start () {
		StartTimer = false;
		misn_running = false;
		Display_Money_UI ();
		TrrorKillCnt = 0;
	}

	void Update () {
		if (StartTimer) {
			time -= Time.deltaTime;

			// With time = 125.7, minutes is 2.095 and seconds is 5.7, so the label shows "2 : 5".
			// There is no zero padding.
			float minutes = time / 60;
			float seconds = time % 60;
			timerLabel.text = "" + (int)minutes + " : " + (int)seconds;

			// Time_Add == 0 works as a once-only gate; setting it to -1 stops Add_Time from being
			// called again in later frames while time stays at or below 20.
			if (time <= 20 && Ads_Display.Time_Add == 0) {
				Ads_Display.Instance.Add_Time ();
				Ads_Display.Time_Add = -1;
			}

			// Passing 1 skips YouLost_Alert so that TimeLeft_Alert shows instead. MissionFailed
			// clears StartTimer, so this block runs only once.
			if(time <= 0){
				Debug.Log ("Time Left");
				MissionFailed (1);
				CanVas_OverLap.Instance.Close_ExtraCnVs ();
				TimeLeft_Alert.SetActive (true);
				Time.timeScale = 0;
			}
		}
	}

	/// <summary>
	/// Stops the countdown and hides the label text, but leaves the label's GameObject active.
	/// </summary>
	public void TimerOff(){
		StartTimer = false;
		timerLabel.enabled = false;
	}

	/// <summary>
	/// Mission numbers 1 to 30 map to dataArray[no - 1], so dataArray must hold at least no
	/// entries. Numbers 5, 7, 9, 10, 11, 13, 19, 20 and 23 do not touch Arrow, so it keeps its
	/// previous state. Any number outside 1 to 30 still sets misn_running and MainMissionNo, but
	/// spawns nothing and starts no timer.
	/// </summary>
	public void StartMission(int no){
		Get_PlayerCar.Instance.Active_Missn.NotInterested();

		misn_running = true;
		MainMissionNo = no;

		// Example: no = 3 reads dataArray[2] for both the timer and the prefab.
		if (no == 1) {
			timerLabel.gameObject.SetActive (true);
			time = dataArray [0].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [0].Mission) as GameObject;
		}else if(no == 2){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [1].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [1].Mission) as GameObject;
		}else if(no == 3){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [2].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [2].Mission) as GameObject;
		}else if(no == 4){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [3].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [3].Mission) as GameObject;
		}else if(no == 5){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [4].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [4].Mission) as GameObject;
		}else if(no == 6){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [5].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [5].Mission) as GameObject;
		}else if(no == 7){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [6].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [6].Mission) as GameObject;
		}else if(no == 8){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [7].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [7].Mission) as GameObject;
		}else if(no == 9){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [8].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [8].Mission) as GameObject;
		}else if(no == 10){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [9].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [9].Mission) as GameObject;
		}else if(no == 11){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [10].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [10].Mission) as GameObject;
		}else if(no == 12){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [11].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [11].Mission) as GameObject;
		}else if(no == 13){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [12].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [12].Mission) as GameObject;
		}else if(no == 14){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [13].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [13].Mission) as GameObject;
		}else if(no == 15){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [14].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [14].Mission) as GameObject;
		}else if(no == 16){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [15].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [15].Mission) as GameObject;
		}else if(no == 17){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [16].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [16].Mission) as GameObject;
		}else if(no == 18){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [17].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [17].Mission) as GameObject;
		}else if(no == 19){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [18].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [18].Mission) as GameObject;
		}else if(no == 20){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [19].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [19].Mission) as GameObject;
		}else if(no == 21){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [20].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [20].Mission) as GameObject;
		}else if(no == 22){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [21].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [21].Mission) as GameObject;
		}else if(no == 23){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [22].Timer;
			StartTimer = true;
			Curnt_Misn = Instantiate (dataArray [22].Mission) as GameObject;
		}else if(no == 24){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [23].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [23].Mission) as GameObject;
		}else if(no == 25){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [24].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [24].Mission) as GameObject;
		}else if(no == 26){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [25].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [25].Mission) as GameObject;
		}else if(no == 27){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [26].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [26].Mission) as GameObject;
		}else if(no == 28){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [27].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [27].Mission) as GameObject;
		}else if(no == 29){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [28].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [28].Mission) as GameObject;
		}else if(no == 30){
			timerLabel.gameObject.SetActive (true);
			time = dataArray [29].Timer;
			StartTimer = true;
			Arrow.SetActive (true);
			Curnt_Misn = Instantiate (dataArray [29].Mission) as GameObject;
		}
	}

	/// <summary>
	/// A YLstAlrt of 0 shows YouLost_Alert; any other value leaves the alert to the caller. The
	/// game is paused in both cases.
	/// </summary>
	public void MissionFailed(int YLstAlrt){
		Debug.Log ("Mission Failed");
		misn_running = false;
		timerLabel.gameObject.SetActive (false);
		StartTimer = false;
		Arrow.SetActive(false);
		// GetInt returns 0 for a missing key, so until "M3" is saved as nonzero the object is
		// removed with a 6 second delay.
		if (PlayerPrefs.GetInt ("M3") == 0) {
			Destroy (Curnt_Misn, 6f);
		} else {
			Destroy (Curnt_Misn);
		}
		Activating_Mission.RestartMission = true;
		TrrorKillCnt = 0;
		CanVas_OverLap.Instance.Close_ExtraCnVs ();
		if (YLstAlrt == 0) {
			YouLost_Alert.SetActive (true);
		}
		Time.timeScale = 0;
	}

	/// <summary>
	/// Does the same teardown as MissionFailed, but with no alert, no canvas closing and no pause,
	/// so that OnCompleted can handle those itself.
	/// </summary>
	void MissionFailed_(){
		misn_running = false;
		timerLabel.gameObject.SetActive (false);
		StartTimer = false;
		Arrow.SetActive(false);
		if (PlayerPrefs.GetInt ("M3") == 0) {
			Destroy (Curnt_Misn, 6f);
		} else {
			Destroy (Curnt_Misn);
		}
		Activating_Mission.RestartMission = true;
		TrrorKillCnt = 0;
	}

	public void OnCompleted(int amnt){
		if (time != 1) {
			misn_running = false;

			// Each completion adds 1 to both counters; a missing key counts as 0, so the first
			// completion stores 1.
			PlayerPrefs.SetInt ("Final_Level_1_20", PlayerPrefs.GetInt ("Final_Level_1_20") + 1 );
			PlayerPrefs.SetInt ("LevelSkills",PlayerPrefs.GetInt("LevelSkills")+1);

			Activating_Mission.RestartMission = true;
			TrrorKillCnt = 0;
			Destroy (Curnt_Misn);
			// This shows the balance from before the reward; ReAdded refreshes it after SetMoney
			// has saved the new total.
			Display_Money_UI ();
			MissionFailed_ ();
			CanVas_OverLap.Instance.Close_ExtraCnVs ();
			YouWin_Alert.SetActive (true);
			// Invoke and WaitForSeconds count scaled time, so the delayed calls started below wait
			// until timeScale is nonzero again.
			Time.timeScale = 0;

			SetMoney (amnt);
			StartCoroutine ("CheckAllSkill");

		}
	}

	/// <summary>
	/// Saves the new total at once; for example, a saved 500 plus an amnt of 200 stores 700. The
	/// on-screen label only changes when ReAdded runs.
	/// </summary>
	public void SetMoney(int amnt){
		Anim_txt.enabled = true;
		Anim_txt.text = "$ " + amnt;
		Money_Anim.SetActive (true);
		int x = amnt + PlayerPrefs.GetInt ("Money_Paisa");
		PlayerPrefs.SetInt ("Money_Paisa", x);
		Invoke ("ReAdded", 0.7f);
		Invoke ("ResetMoney", 1.22f);
	}

	void ResetMoney(){
		Money_Anim.SetActive (false);
		// CancelInvoke also drops any other pending ResetMoney calls, such as one left by a second
		// SetMoney.
		CancelInvoke ("ResetMoney");
	}

	public void ReAdded(){
		Money_Paisa.text = PlayerPrefs.GetInt ("Money_Paisa").ToString ();
		CancelInvoke ("ReAdded");
	}

	void Display_Money_UI(){
		Money_Paisa.text = PlayerPrefs.GetInt ("Money_Paisa").ToString ();
	}

	/// <summary>
	/// Activating_Mission.M[no] acts as a once-only flag. For example, with no = 4 and "M4" at 1,
	/// the key becomes 2 and M[4] is cleared, so repeat calls change nothing.
	/// </summary>
	public void IncLevel(int no){
		if (Activating_Mission.M [no] == true) {
			PlayerPrefs.SetInt ("M" + no, PlayerPrefs.GetInt ("M" + no) + 1);
			Activating_Mission.M [no] = false;
		}
	}

	/// <summary>
	/// The branches are tested in order and the first matching key wins; if "M4" is 1, the M10 and
	/// M9 checks are skipped. Each branch needs at least 4 kills. Rewards come from the fixed
	/// entries 7, 19 and 28 rather than from the mission number.
	/// </summary>
	public void Chk_Terror(){
		if (PlayerPrefs.GetInt ("M4")==1) {
			if(TrrorKillCnt>=4){
				Invoke ("AfterSecCall",3);
			}
		}else if (PlayerPrefs.GetInt ("M10")==1) {
			if(TrrorKillCnt>=4){
				OnCompleted (dataArray[19].Reward_Amnt);
				IncLevel (10);
			}
		}else if (PlayerPrefs.GetInt ("M9")==2) {
			if(TrrorKillCnt>=4 && ResetVars.Instance.m9_9){
				Invoke ("Mi_9_Comp", 1);
			}
		}
	}

	/// <summary>
	/// This can be scheduled several times if Chk_Terror runs again while the count is still at
	/// least 4; CancelInvoke drops the remaining calls.
	/// </summary>
	void Mi_9_Comp(){
		OnCompleted (dataArray[28].Reward_Amnt);
		IncLevel (9);
		CancelInvoke ("Mi_9_Comp");
	}

	/// <summary>
	/// Runs 3 seconds after Chk_Terror sees 4 kills while "M4" is 1. The CancelInvoke drops any
	/// duplicate calls that are still pending.
	/// </summary>
	void AfterSecCall(){
		OnCompleted (dataArray[7].Reward_Amnt);
		IncLevel (4);
		CancelInvoke ("AfterSecCall");
	}

	/// <summary>
	/// Its only effect is a wait of 3 seconds of scaled time.
	/// </summary>
	IEnumerator CheckAllSkill(){
		yield return new WaitForSeconds(3f);
		StopCoroutine("CheckAllSkill");
	}

	/// <summary>
	/// no is a 0-based index into SetMissionSeq, unlike the 1-based mission numbers used by
	/// StartMission.
	/// </summary>
	void ActiveBigdata(int no){
		SetMissionSeq [no].OldMission.SetActive (false);
		SetMissionSeq [no].NewMissions.SetActive (true);
	}
}
