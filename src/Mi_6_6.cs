/*
 * Once Thief_Man's Kill flag is set, waits two seconds and then reports completion with the reward
 * at entry 25 and calls IncLevel with 6.
 */
using UnityEngine;

public class Mi_6_6 : MonoBehaviour {

	public Fist_To_Citizen Thief_Man;
	private bool VnTm = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Clearing the flag keeps later frames from scheduling the completion again.
		if(Thief_Man.Kill && VnTm)
		{
			Invoke ("CallingAfter", 2);
			VnTm = false;
		}
	}

	public void Failed()
	{
		Mission_Stuff.Instance.MissionFailed(0);
	}
	
	void CallingAfter()
	{
		Mission_Stuff.Instance.OnCompleted (Mission_Stuff.Instance.dataArray [25].Reward_Amnt);
		Mission_Stuff.Instance.IncLevel (6);
		CancelInvoke ("CallingAfter");
	}

}
