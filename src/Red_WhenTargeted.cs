/*
 * Turns the crosshair red while RayCast_Camera reports a building, a movable car or a citizen
 * under the ray, and otherwise makes it faint and mostly transparent. It polls those static flags
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Red_WhenTargeted : MonoBehaviour
{
    public Image Spidy_Crosshair;
    void Update()
    {
        if (RayCast_Camera.Check_Building || RayCast_Camera.isMovable || RayCast_Camera.isCitizen)
        {
            if (Spidy_Crosshair.color != Color.red)
            {
                Spidy_Crosshair.color = Color.red;
            }
        }
        else if (!RayCast_Camera.Check_Building || !RayCast_Camera.isMovable || !RayCast_Camera.isCitizen)
        {
            if (Spidy_Crosshair.color != Color.white)
            {
                Spidy_Crosshair.color = new Color(255, 255, 255, 0.1f);
            }
        }
    }
}
