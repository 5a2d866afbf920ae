using UnityEngine;

public class Add_Money : MonoBehaviour {

	public SoundEffect MySounds;
	// Use this for initialization
	void Start () {
		// A pickup that is not collected disappears after ten seconds.
		Invoke ("Destroy_AfterTime", 10f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag ("Player")) 
		{
			// The integer Random.Range excludes its maximum, so the amount is 100 to 199.
			Mission_Stuff.Instance.SetMoney (Random.Range (100, 200));
			MySounds.Sound_Start ();
			Destroy_AfterTime ();
		}
	}

	void Destroy_AfterTime()
	{
		Destroy (this.gameObject);
		CancelInvoke ("Destroy_AfterTime");
	}
}
