/*
 * Turns on CFXLastNode whenever this component or its object is disabled.
 */
using UnityEngine;

public class M6_LastNode : MonoBehaviour
{
    public GameObject CFXLastNode;
	
	void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}

    void OnDisable()
    {
        CFXLastNode.SetActive(true);
    }
}
