/*
 * Hides or restores the controls canvas for whichever control mode is active, as a single
 * scene-wide instance. When the player's main object is active, the local canvas is toggled.
 * Otherwise the RCC canvas object from Get_PlayerCar is deactivated or reactivated.
 */
using UnityEngine;

public class CanVas_OverLap : MonoBehaviour {

    public Canvas Cf_CanVsObj;
    public static CanVas_OverLap instance = null;
    public static CanVas_OverLap Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
        }
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Close_ExtraCnVs()
    {
        if (Get_PlayerCar.Instance.MainPlayer.activeInHierarchy)
        {
            Cf_CanVsObj.enabled = false;
        }
        
        else
        {
            Get_PlayerCar.Instance.RCC_Canvas.SetActive(false);
        }

    }

    public void Reset_ExtraCnVs()
    {
        // Unlike closing, restoring also treats an active glider model as the main mode, so the
        // local canvas comes back while gliding.
        if (Get_PlayerCar.Instance.MainPlayer.activeInHierarchy || Gliding_Start.Instance.Glider_Model.activeInHierarchy)
        {
            Cf_CanVsObj.enabled = true;
        }

        else
        {
            Get_PlayerCar.Instance.RCC_Canvas.SetActive(true);
        }
    }
}
