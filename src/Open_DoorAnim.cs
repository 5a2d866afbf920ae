/*
 * Opens a door by enabling its Animator. When the player enters, a door not named Locked opens at
 * once. A Locked door, once TrrorKillCnt is exactly 6, shows Security_Lock and hides both player
 * canvases. Update then waits for Password.CorrectCode.
 */
using UnityEngine;
using UnityEngine.UI;

public class Open_DoorAnim : MonoBehaviour {

    public Animator My_Anim;
    void OnTriggerEnter(Collider col) {
        if (col.CompareTag("Player")) {
            if (!transform.name.Equals("Locked")) {
                My_Anim.enabled = true;
            }
            else {
                if (Mission_Stuff.TrrorKillCnt == 6) {
                    Missions_Chats.Instance.Security_Lock.SetActive(true);
                    Get_PlayerCar.Instance.CFCanvas.SetActive(false);
                    Get_PlayerCar.Instance.MainCanvas.SetActive(false);
                }
            }
        }
    }
    private void Update() {
        // On a correct code: animate, restore the canvases, consume the shared flag and stop
        // polling.
        if (Password.CorrectCode) {
            My_Anim.enabled = true;
            Get_PlayerCar.Instance.CFCanvas.SetActive(true);
            Get_PlayerCar.Instance.MainCanvas.SetActive(true);
            Password.CorrectCode = false;
            this.enabled = false;
        }
    }
}
