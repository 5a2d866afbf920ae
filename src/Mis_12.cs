/*
 * While enabled, hides the fire button and turns Projectile_Cams on only when
 * ShootableWeapon.isTerrorist is 0. When LookAt is set, it turns toward TargetPos each frame. The
 * fire button is shown again on disable.
 */
using UnityEngine;
using Opsive.ThirdPersonController;

public class Mis_12 : MonoBehaviour
{
    public bool LookAt;
    public Transform TargetPos;
    public Camera Projectile_Cams;

    void OnEnable()
    {
        Projectile_Cams.enabled = false;
        Get_PlayerCar.Instance.FireBtn.SetActive(false);
        if (ShootableWeapon.isTerrorist == 0)
        {
            Projectile_Cams.enabled = true;
			// Resetting to -1 means a later enable leaves the camera off unless the flag is set to
			// 0 again.
			ShootableWeapon.isTerrorist = -1;
        }
        else if (ShootableWeapon.isTerrorist == 1)
        {
            Projectile_Cams.enabled = false;
			ShootableWeapon.isTerrorist = -1;
        }
    }
    void Update()
    {
        if (LookAt)
        {
            transform.LookAt(TargetPos);
        }
    }

    void OnDisable()
    {
        Get_PlayerCar.Instance.FireBtn.SetActive(true);
    }
}
