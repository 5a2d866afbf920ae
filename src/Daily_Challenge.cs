/*
 * Picks up to four daily tasks from ten slots whose states are stored under "0_F_M" to "9_F_M",
 * keeps them for the rest of the local day and shows their texts from Task_List. A slot at 0 can
 * be drawn, 10 marks a draw made in the current pick, and -1 is never drawn. Public button methods
 * set per-slot "Anim_n" and "Dup_Openn" values, and the next Start uses them to decide which
 * collect animations run and which collect buttons swap to their duplicates.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using I2.Loc;

public class Daily_Challenge : MonoBehaviour {
	public int 				MyRange;
	public Text[] 			Daily_Tasks;
	public Animation[] 		Collect_Anim;
	public GameObject 		Org_CollectBtn1;
	public GameObject 		Dup_CollectBtn1;
	public GameObject 		Org_CollectBtn2;
	public GameObject 		Dup_CollectBtn2;
	public GameObject 		Org_CollectBtn3;
	public GameObject 		Dup_CollectBtn3;
	public GameObject 		Org_CollectBtn4;
	public GameObject 		Dup_CollectBtn4;
	static Daily_Challenge instance = null; 
	public static Daily_Challenge Instance{get{return instance;}}
	void Awake(){
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		instance = this;
	}
	// Use this for initialization
	void Start () {
		checkEveryTime ();
		// A new local date, compared as a yyyy/MM/dd string, triggers a fresh pick. checkEveryTime
		// has already applied the previous Dup_Open values, so the reset below shows from the next
		// Start.
		if (PlayerPrefs.GetString ("Chlng_Date") != DateTime.Today.ToString ("yyyy/MM/dd")) {
			AssignTask ();
			ChngeDate ();
			PlayerPrefs.SetString ("Chlng_Date", DateTime.Today.ToString ("yyyy/MM/dd"));
		} else {
			NormalAssign ();
		}
	}
	/// <summary>
	/// Runs after AssignTask, so it also returns the slots just marked 10 to 0; those marks only
	/// keep the day's draws distinct. Slots at -1 stay excluded.
	/// </summary>
	private void ChngeDate(){
		PlayerPrefs.SetInt ("Dup_Open1", -1);
		PlayerPrefs.SetInt ("Dup_Open2", -1);
		PlayerPrefs.SetInt ("Dup_Open3", -1);
		PlayerPrefs.SetInt ("Dup_Open4", -1);
		//Resetting Tasks
		for (int i = 0; i < 10; i++) {
			string str1 = i + "_F_M";
			if (PlayerPrefs.GetInt (str1) == 10) {
				PlayerPrefs.SetInt (str1, 0);
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Rebuilds all four texts from the saved indices; an index never saved reads 0 and shows slot
	/// 0's task.
	/// </summary>
	private void NormalAssign(){
		Daily_Tasks [0].text = Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt("TodaysChlnge_F0")+ "_F_M");
		Daily_Tasks [0].GetComponent<Localize> ().SetTerm (Daily_Tasks [0].text);

		Daily_Tasks [1].text = Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt("TodaysChlnge_F1")+ "_F_M");
		Daily_Tasks [1].GetComponent<Localize> ().SetTerm (Daily_Tasks [1].text);

		Daily_Tasks [2].text = Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt("TodaysChlnge_F2")+ "_F_M");
		Daily_Tasks [2].GetComponent<Localize> ().SetTerm (Daily_Tasks [2].text);

		Daily_Tasks [3].text = Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt("TodaysChlnge_F3")+ "_F_M");
		Daily_Tasks [3].GetComponent<Localize> ().SetTerm (Daily_Tasks [3].text);
	}
	private void AssignTask(){
		int count = 0;
		for (int i = 0; i < 10; i++) {
			string str = i + "_F_M";
			if (PlayerPrefs.GetInt (str) == -1) {
				count++;
			}
		}
		// Caps picks at the count of slots not at -1 and at four: with 7 slots at -1, 10 - 7 = 3
		// tasks.
		MyRange = 10 - (count);
		if (MyRange >= 4) {
			MyRange = 4;
		}
		for (int i = 0; i < MyRange; i++) {
			tmpRun (i);
		}
	}

	/// <summary>
	/// Integer Random.Range excludes 10, giving 0 to 9. A draw of a slot at 10 or -1 draws again,
	/// while a slot holding any other value ends the draw and leaves text i and its saved index as
	/// they were.
	/// </summary>
	private void tmpRun(int i){
		int Rndm_No = UnityEngine.Random.Range (0, 10);
		string str = Rndm_No + "_F_M";
		if(PlayerPrefs.GetInt(str) == 0){
			PlayerPrefs.SetInt ("TodaysChlnge_F" + i, Rndm_No);

			Daily_Tasks [i].text = Task_List.Instance.Get_New_Task (Rndm_No + "_F_M");
			Daily_Tasks [i].GetComponent<Localize>().SetTerm(Daily_Tasks[i].text);
			PlayerPrefs.SetInt (str, 10);
		}else if(PlayerPrefs.GetInt(str) == 10 || PlayerPrefs.GetInt(str) == -1){
			tmpRun (i);
		}
	}

	/// <summary>
	/// Matches by task text, not index: each saved slot whose text equals that of No_Get has its
	/// Anim value set to -1, which enables its collect animation on the next Start.
	/// </summary>
	public void CheckAndStart(int No_Get){
		if (Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt ("TodaysChlnge_F0") + "_F_M").Equals (Task_List.Instance.Get_New_Task (No_Get + "_F_M"))) {
			Collect_1 (-1);
		}
		if (Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt ("TodaysChlnge_F1") + "_F_M").Equals (Task_List.Instance.Get_New_Task (No_Get + "_F_M"))) {
			Collect_2 (-1);
		}
		if (Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt ("TodaysChlnge_F2") + "_F_M").Equals (Task_List.Instance.Get_New_Task (No_Get + "_F_M"))) {
			Collect_3 (-1);
		}
		if (Task_List.Instance.Get_New_Task (PlayerPrefs.GetInt ("TodaysChlnge_F3") + "_F_M").Equals (Task_List.Instance.Get_New_Task (No_Get + "_F_M"))) {
			Collect_4 (-1);
		}
	}

	private void checkEveryTime(){
		// Resets time to normal speed each time this object starts.
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("Anim_1") == -1) {
			Collect_Anim [0].enabled = true;
		} 
		if (PlayerPrefs.GetInt ("Anim_2") == -1) {
			Collect_Anim [1].enabled = true;
		} 
		if (PlayerPrefs.GetInt ("Anim_3") == -1) {
			Collect_Anim [2].enabled = true;
		} 
		if (PlayerPrefs.GetInt ("Anim_4") == -1) {
			Collect_Anim [3].enabled = true;
		} 
		if (PlayerPrefs.GetInt ("Dup_Open1") == 1) {
			Org_CollectBtn1.SetActive (false);
			Dup_CollectBtn1.SetActive (true);
		} 
		if (PlayerPrefs.GetInt ("Dup_Open2") == 1) {
			Org_CollectBtn2.SetActive (false);
			Dup_CollectBtn2.SetActive (true);
		} 
		if (PlayerPrefs.GetInt ("Dup_Open3") == 1) {
			Org_CollectBtn3.SetActive (false);
			Dup_CollectBtn3.SetActive (true);
		} 
		if (PlayerPrefs.GetInt ("Dup_Open4") == 1) {
			Org_CollectBtn4.SetActive (false);
			Dup_CollectBtn4.SetActive (true);
		}
	}

	//****************** Anims Set
	//***************
	public void Collect_1(int b){
		PlayerPrefs.SetInt ("Anim_1", b);
	}
	public void Collect_2(int b){
		PlayerPrefs.SetInt ("Anim_2", b);
	}
	public void Collect_3(int b){
		PlayerPrefs.SetInt ("Anim_3", b);
	}
	public void Collect_4(int b){
		PlayerPrefs.SetInt ("Anim_4", b);
	}
	/// <summary>
	/// Keeps the button swap until a new day writes -1 back.
	/// </summary>
	public void Coll_1_1(){
		PlayerPrefs.SetInt ("Dup_Open1", 1);
	}
	public void Coll_2_1(){
		PlayerPrefs.SetInt ("Dup_Open2", 1);
	}
	public void Coll_3_1(){
		PlayerPrefs.SetInt ("Dup_Open3", 1);
	}
	public void Coll_4_1(){
		PlayerPrefs.SetInt ("Dup_Open4", 1);
	}
}
