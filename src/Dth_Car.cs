/*
 * Kills the linked shooter AI when a layer 9 trigger touches this object, or when a "Blt"-tagged
 * body hits it with Kill_With_Blt set. During stage 2 of mission 4, it counts these kills toward
 * completion.
 */
using UnityEngine;

public class Dth_Car : MonoBehaviour
{

    public Shoot_AI Sht_Ai_cs;
    public bool Kill_With_Blt;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.layer == 9)
        {
            Sht_Ai_cs.Death();

            if ((PlayerPrefs.GetInt("M4") == 2) && (ResetVars.Instance.m4_4))
            {
                // CarTerrorCnt is static, so kills from every Dth_Car instance add to one shared
                // count.
                Mi_4_4.CarTerrorCnt++;

                // The test is equality, so only the third kill schedules completion; a fourth kill
                // schedules nothing.
                if (Mi_4_4.CarTerrorCnt == 3)
                {
                    this.Invoke("CallingAnother", 3f);
                }
            }

        }
    }

    private void OnCollisionEnter(Collision cols)
    {
        if ((Kill_With_Blt) && (cols.gameObject.CompareTag("Blt")))
        {
            Sht_Ai_cs.Death();
        }
    }

    void CallingAnother()
    {

        Mi_4_4.Instance.Completed_MI_4_4();
        this.CancelInvoke("CallingAnother");
    }
}
