/*
 * Snaps the anchor transform back to a fixed local offset whenever a collider on layer 23, 0 or 5
 * leaves this trigger. Entering the trigger does nothing.
 */
using UnityEngine;

public class Character_WallProtect : MonoBehaviour
{

    public Camera MainCams;
    public Transform AnchorObj;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {

    }

    private void OnTriggerExit(Collider col)
    {
        // Unity sends trigger messages to disabled components too, so this check keeps a disabled
        // component from moving the anchor.
        if (this.enabled)
        {
            if ((col.gameObject.layer == 23) || (col.gameObject.layer == 0) || (col.gameObject.layer == 5))
            {
                AnchorObj.localPosition = new Vector3(0, 0.97f, -0.98f);
            }
        }
    }

}
