/*
 * Opens the gun shop screens when a "Player"-tagged body on layer 31 collides with this object. It
 * records which gun this stand offers and pauses the game a second later.
 */
using ControlFreak2;
using UnityEngine;

public class OpenGunShop : MonoBehaviour
{
    public GameObject GunScreen;
    public GameObject MyGunScreen;
    public int My_No;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision cols)
    {
        if ((cols.gameObject.CompareTag("Player")) && (cols.gameObject.layer == 31))
        {
            // The static selection is written before the screens open, so those screens can read
            // which stand was touched.
            SelectedGun.Gun_No = My_No;

            GunScreen.SetActive(true);
            MyGunScreen.SetActive(true);
            // The pause waits 1 second of scaled time; once timeScale is 0, the game stays paused
            // until other code restores it.
            this.Invoke("PauseAfterSec", 1.0f);
        }
    }

    void PauseAfterSec()
    {
        Time.timeScale = 0f;
        this.CancelInvoke("PauseAfterSec");
    }
}
