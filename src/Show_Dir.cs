/*
 * A single-instance pointer that turns its own transform toward Look_To every frame; StartLooking
 * sets that target, as ShadowCharacter does with itself.
 */
using UnityEngine;

public class Show_Dir : MonoBehaviour
{
    private static Show_Dir instance;
    public static Show_Dir Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
    }

    /// <summary>
    /// Static, so the target is shared with any later instance.
    /// </summary>
    public static Transform Look_To = null;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(Look_To);
    }

    public void StartLooking(Transform LookTo)
    {
        Look_To = LookTo;
    }
}
