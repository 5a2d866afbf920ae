/*
 * While this object is active, the main canvas drops to sorting order 0 and draws under
 * higher-ordered canvases; disabling the object sets the order back to 2.
 */
using UnityEngine;

public class SortOrder_Canvs : MonoBehaviour
{
    public Canvas MainCanVas;
    void OnEnable()
    {
        MainCanVas.sortingOrder = 0;
    }
    void OnDisable()
    {
        MainCanVas.sortingOrder = 2;
    }
    void Start()
    {

    }
    void Update()
    {

    }

}
