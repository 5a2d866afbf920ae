/*
 * Freezes the game and shows a dialog when the player enters this trigger before
 * Missions_Chats.Can_Go is set. It restores time and the control canvas when the player leaves.
 */
using UnityEngine;

public class Can_We_Go : MonoBehaviour
{
    /// <summary>
    /// 0 means idle and 1 means the dialog is shown, so repeated enter events don't reopen the
    /// dialog and an exit only undoes a pause this object made.
    /// </summary>
    private int agree = 0;
    private void OnEnable()
    {
        agree = 0;
    }

    private void OnTriggerEnter(Collider col)
    {
        if ((!Missions_Chats.Can_Go) && (col.CompareTag("Player")) && (agree == 0))
        {
            Get_PlayerCar.Instance.CFCanvas.SetActive(false);
            Missions_Chats.Instance.Talk_M10.SetActive(true);
            agree = 1;
            // Time stays frozen until the matching exit branch below sets timeScale back to 1.
            Time.timeScale = 0f;
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if((col.CompareTag("Player")) && (agree == 1))
        {
            Time.timeScale = 1f;
            Get_PlayerCar.Instance.CFCanvas.SetActive(true);
            Missions_Chats.Instance.Talk_M10.SetActive(false);
            agree = 0;
        }
    }
}
