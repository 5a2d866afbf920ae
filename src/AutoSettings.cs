/*
 * Chooses view distance and traffic density from device memory when the scene wakes. My_F_AutoSet
 * picks a tier by SystemInfo.systemMemorySize in megabytes. It sets one far distance on both
 * cameras and on the static ranges of RayCast_Camera and Fall_Down. It then activates the matching
 * traffic spawner and hands it to the police spawner.
 */
using UnityEngine;

public class AutoSettings : MonoBehaviour {

    public Police_Spawner Selected_w;
    public Camera Main_Camera;
    public Camera RCC_Car_Camera;
    public GameObject[] All_Trfc_Spawner;
    // Use this for initialization
    void Awake () {
        My_F_AutoSet();
    }
    public void CameraFar(int far)
    {
        // Both camera clip planes and the ray and fall ranges are kept on the same value.
        Main_Camera.farClipPlane = far;
        RayCast_Camera.MyRange = far;
        Fall_Down.Actual_Far = far;
        RCC_Car_Camera.farClipPlane = far;
    }
    void DefaultSpawner(int no)
    {
        All_Trfc_Spawner[no].SetActive(true);
        Selected_w.TrafficSpawner = All_Trfc_Spawner[no];
    }
    public void My_F_AutoSet()
    {
        // Tiers are: up to 1500 gives far 40 and spawner 0, above that up to 2500 gives 80 and
        // spawner 1, and above 2500 gives 120 and spawner 2. For example, 2048 MB picks 80 and
        // spawner 1.
        if (SystemInfo.systemMemorySize <= 1500)
        {
            // In every tier, a stored ChangeFar of -1 means the saved FarValue replaces the tier's
            // default distance.
            if (PlayerPrefs.GetInt("ChangeFar") == -1)
            {
                CameraFar(PlayerPrefs.GetInt("FarValue"));
            }
            else
            {
                CameraFar(40);
            }
            DefaultSpawner(0);
        }
        else if (SystemInfo.systemMemorySize >= 1500 && SystemInfo.systemMemorySize <= 2500)
        {
            if (PlayerPrefs.GetInt("ChangeFar") == -1)
            {
                CameraFar(PlayerPrefs.GetInt("FarValue"));
            }
            else
            {
                CameraFar(80);
            }
            DefaultSpawner(1);
        }
        else if (SystemInfo.systemMemorySize >= 2500)
        {
            if (PlayerPrefs.GetInt("ChangeFar") == -1)
            {
                CameraFar(PlayerPrefs.GetInt("FarValue"));
            }
            else
            {
                CameraFar(120);
            }
            DefaultSpawner(2);
        }
    }
}
