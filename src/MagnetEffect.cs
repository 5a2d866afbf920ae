/*
 * Holds one "Container" at a time. On contact the container's Rigidbody is removed and it is
 * parented under this transform, so it moves with it. DropNode unparents it and adds a Rigidbody
 * back so physics takes over. Pickup is re-armed after 0.5 seconds so the dropped container is not
 * grabbed again at once.
 */
using UnityEngine;

public class MagnetEffect : MonoBehaviour
{
    public Rigidbody LastNode;
    public Transform Curnt_Node;
    /// <summary>
    /// True while the magnet is free to pick up a container.
    /// </summary>
    bool tmp = true;

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Container") && tmp)
        {
            Destroy(col.GetComponent<Rigidbody>());

            col.transform.parent = transform;
            Curnt_Node = col.transform;
            tmp = false;
        }
    }

    public void DropNode()
    {
        if(Curnt_Node != null)
        {
            tmp = false;
            Curnt_Node.parent = null;
            if (!Curnt_Node.gameObject.GetComponent<Rigidbody>())
            {
                Curnt_Node.gameObject.AddComponent<Rigidbody>();
            }
            Invoke("ResetTmp", 0.5f);
        }
    }

    void ResetTmp()
    {
        tmp = true;
        CancelInvoke("ResetTmp");
    }
}
