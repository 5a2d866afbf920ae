using UnityEngine;

public class BlastCarDestroyer : MonoBehaviour {

    public float TimeDealyDestroy = 5;

    // Use this for initialization
    void Start () {
        Invoke("FirstTime", TimeDealyDestroy);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void FirstTime()
    {
        // Total lifetime is TimeDealyDestroy plus one second.
        Destroy(gameObject,1);
    }
}
