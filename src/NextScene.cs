/*
 * Keeps one scene-navigation object reachable through Instance and grants starting money on first
 * run. Play, restart and delayed play all go through the Loading scene, which then loads PlayArea;
 * pause and resume switch Time.timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextScene : MonoBehaviour {
    /// <summary>
    /// All Scene managing
    /// </summary>

    static NextScene instance = null;
    public static NextScene Instance
    {
        get
        {
            return instance;
        }
    }
    private void Awake()
    {
        // Later copies destroy themselves so Instance keeps pointing at the first one.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        else
            instance = this;

        // An unset key reads as 0, so the grant runs once and the flag blocks it afterwards.
        if (PlayerPrefs.GetInt("OneTimeGiven") == 0)
        {
            PlayerPrefs.SetInt("Money_Paisa", 50000);
            PlayerPrefs.SetInt("OneTimeGiven", 1);

        }

    }
    public void GoTo_PlayArea()
    {

        SceneManager.LoadScene("Loading");
    }
    public void GoTo_PlayArea_AfterTime(float sec)
    {
        // Invoke counts scaled time, so it will not fire while the game is paused.
        Invoke("CallingNow", sec);

    }

    public void GoTo_MainMenu()
    {

        SceneManager.LoadScene("Splash");
    }
   
    public void Exit_FromGame()
    {

        Application.Quit();
    }
    public void PauseGame()
    {
        Time.timeScale = 0;
    }
  
    public void ResumeGame()
    {
        Time.timeScale = 1;
    }
    public void RestartGame()
    {
        GoTo_PlayArea();
    }
    public void ExtraGunAdding(int no)
    {
        PlayerPrefs.SetInt("ExtraGun", no);

    }
    void CallingNow()
    {

        SceneManager.LoadScene("Loading");
        CancelInvoke("CallingNow");
    }
    public void Show_InterestialAds()
    {
        GoogleMobileAdsDemoScript.Instance.Show_I();
    }
   

}
