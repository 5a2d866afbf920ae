/*
 * Draws a rope that always faces RayCast_Camera.Hit_Point and is shown only while
 * Throw_Rope.allow_to_move is set. It grows by 40 units of z scale per second until it touches
 * layer 23, then shrinks in proportion to the remaining distance. When the pull ends, it hides and
 * rearms the growth.
 */
using UnityEngine;

public class Real_Rope : MonoBehaviour {

    bool Inc_Size;
        
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        transform.LookAt(RayCast_Camera.Hit_Point);
        if (Throw_Rope.allow_to_move)
        {
            GetComponent<MeshRenderer>().enabled = true;
            if(Inc_Size)
            {
                transform.localScale += new Vector3(0, 0, 40f * Time.deltaTime);
            }
            else
            {
                var dist1 = Vector3.Distance(transform.position, RayCast_Camera.Hit_Point);
                if (transform.localScale.z >= 5f)
                {
                    // The shrink rate is twice the distance to the hit point per second; for
                    // example, at 10 units away z shrinks by 20 a second. Shrinking stops once z
                    // falls below 5.
                    transform.localScale -= new Vector3(0, 0, dist1 * 2.0f * Time.deltaTime);
                }
            }
        }
        else
        {
            GetComponent<MeshRenderer>().enabled = false;
            Inc_Size = true;
        }
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.layer == 23)
        {
            Inc_Size = false;
        }
    }
}
