/*
 * Waits for Last_Terror to stop being Alive. It then completes the mission with the reward from
 * dataArray entry 11, raises level 6 and restores the player state. ResetAttribute also runs from
 * OnDisable, so the restore happens whether this script disables itself or something else disables
 * it. FiledInc fails the mission and clears flag 6 in Activating_Mission.M.
 */
using UnityEngine;
using Opsive.ThirdPersonController;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;

public class Failed_12 : MonoBehaviour {

    public GameObject BorderCross;
    public Animation[] Civics;
    public Shoot_AI Last_Terror;

    void Update() {
        if (!Last_Terror.Alive)
        {
            Mission_Stuff.Instance.OnCompleted(Mission_Stuff.Instance.dataArray[11].Reward_Amnt);
            Mission_Stuff.Instance.IncLevel(6);
            ResetAttribute();
        }
    }

    private void ResetAttribute()
    {
        Get_PlayerCar.Instance.NullProjectiles();
        Fall_Down.Instance.MyRigidBdy.isKinematic = false;
        Fall_Down.Instance.MyRgdc.AlwaysAim = false;

        for (int i = 0; i < Fall_Down.Instance.MI12_Stuffs.Length; i++)
        {
            Fall_Down.Instance.MI12_Stuffs[i].SetActive(true);
        }
        // Disabling stops Update, so completion is reported once. It also fires OnDisable, which
        // calls ResetAttribute a second time.
        this.enabled = false;
    }

    void OnDisable()
    {
        ResetAttribute();
    }

    public void FiledInc()
    {
        Mission_Stuff.Instance.MissionFailed(0);
        Activating_Mission.M[6] = false;
    }
}
