/*
 * Stretches a rope mesh toward the camera's aim each time it is enabled, and 0.6 seconds later
 * SleepTime switches the script and its renderer off. While allow is set, the rope aims at the ray
 * hit or at a dummy sphere and grows its z scale by 2 × speed per second, up to 1500. Disabling
 * resets the scale to (3, 3, 5).
 */
using UnityEngine;

public class Rope_Streching : MonoBehaviour {

    public float speed;
    bool allow;
    public MeshRenderer MR;

    void OnEnable()
    {
        Invoke("SleepTime", 0.6f);

        // The renderer is shown only with at least 12 stamina. Start runs after the first OnEnable
        // and sets allow to true whatever the stamina.
        if (Player_Stamina.Instance.Stamina_Slider.value >= 12)
        {
            MR.enabled = true;
            allow = true;
        }
    }

    void OnDisable()
    {
        transform.localScale = new Vector3(3, 3, 5);
    }

    // Use this for initialization
    void Start ()
    {
        allow = true;
        // A speed of 100 gives 200 units of z growth per second, and it overrides any value set in
        // the Inspector.
        speed = 100;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (allow)
        {
            if (RayCast_Camera.hit.collider &&RayCast_Camera.permit)
            {
                transform.LookAt(RayCast_Camera.hit.point);
            }
            else 
            {
                transform.LookAt(RayCast_Camera.Dummy_Obj_Sphere.transform);
            }
            if (transform.localScale.z <= 1500)
            {
                transform.localScale += new Vector3(0 , 0, 2f * speed * Time.deltaTime);
            }
        }
	}

    void SleepTime()
    {
        enabled = false;
        MR.enabled = false;
    }
}
