/*
 * On a "Blt" hit, plays the death animation. When ShowVideo is set, it also activates BorderObj
 * and disables this component.
 */
using UnityEngine;

public class MI_12_Video : MonoBehaviour
{

    public Animation My_Anim;
    public bool ShowVideo;
    public GameObject BorderObj;

    void OnTriggerEnter(Collider col)
    {
        // Trigger callbacks still reach a disabled component, so this enabled check is what makes
        // later hits do nothing.
        if(col.CompareTag("Blt") && this.enabled)
        {
            My_Anim.CrossFade("Death");
            if (ShowVideo)
            {
                BorderObj.SetActive(true);
                this.enabled = false;
            }
        }
    }
}
