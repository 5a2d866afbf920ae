/*
 * Hides both player canvases while this cutscene object is enabled and shows them again on
 * disable. Without a splineMove component, it destroys MainGirl 8 seconds after enable.
 */
using UnityEngine;

public class cam_move : MonoBehaviour
{
    public GameObject MainGirl;

    void OnEnable()
    {
        try
        {
            if (!GetComponent<SWS.splineMove>())
            {
                
                // The delay is scheduled before the canvas calls, so it still runs if those calls
                // throw.
                this.Invoke("SleepTime", 8.0f);
            }
            // If the player car singleton or a canvas is missing, the exception is caught and the
            // remaining calls in the block are skipped.
            Get_PlayerCar.Instance.CFCanvas.SetActive(false);
            Get_PlayerCar.Instance.MainCanvas.SetActive(false);
        }
        catch (System.Exception)
        {


        }

    }

    void OnDisable()
    {
        try
        {
            Get_PlayerCar.Instance.CFCanvas.SetActive(true);
            Get_PlayerCar.Instance.MainCanvas.SetActive(true);
        }
        catch (System.Exception)
        {


        }
    }

    void SleepTime()
    {
        Destroy(MainGirl);
        this.CancelInvoke("SleepTime");
    }
}
