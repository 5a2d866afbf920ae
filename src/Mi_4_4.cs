/*
 * Scene singleton for this mission that reports failure, or reports completion with the reward
 * from entry 23 of the shared mission data and then calls IncLevel with 4.
 */
using UnityEngine;

public class Mi_4_4 : MonoBehaviour {
	public static int CarTerrorCnt=0;
	private static Mi_4_4 instance;
	
	public static Mi_4_4 Instance
	{
		get
		{
			return instance;
		}
	}
	
	void Awake()
	{
		// A duplicate's whole object is destroyed, so the first instance is kept.
		if (instance != null && instance != this)
		{
			Destroy (this.gameObject);
			return;
		}
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Completed_MI_4_4()
	{
		Mission_Stuff.Instance.OnCompleted (Mission_Stuff.Instance.dataArray [23].Reward_Amnt);
		Mission_Stuff.Instance.IncLevel (4);

	}
	
	public void Failed_MI_4_4()
	{
		Mission_Stuff.Instance.MissionFailed(0);
		
	}
}
