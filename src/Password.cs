/*
 * Keypad panel that fills PassTxt one character per WriteTxt call. After the fourth character it
 * joins every PassTxt entry into Code. "OPEN" sets the static CorrectCode after 0.5 s and hides
 * the panel; anything else resets after 1 s. The tenth failure shows DenyTxt and closes everything
 * after 3 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class Password : MonoBehaviour {

    public Text[] PassTxt;
    int cnt;
    int no;
    public string Code;
    public GameObject DenyTxt;
    public static bool CorrectCode;
    // Use this for initialization
    void Start () {
        CorrectCode = false;
    }
    public void WriteTxt(string ch) {
        // If no runs past the end of PassTxt, the indexer throws and the catch drops that key
        // press.
        try {
            PassTxt[no].text = ch;
            no++;
            if (no >= 4) {
                for (int i = 0; i < PassTxt.Length; i++)
                {
                    Code += PassTxt[i].text;
                }
                if (Code.Equals("OPEN"))
                {
                    Invoke("Correct", 0.5f);
                } 
                else
                    Invoke("ResetTxt", 1f);
            }
        }
        catch(System.Exception) {

        }
        
    } 
    void ResetTxt() {
        cnt++;
        Code = string.Empty;
        no = 0;
        // cnt is never cleared here, so failures add up for as long as this component lives.
        if (cnt >= 10)
        {
            DenyAll();
        }
        else
        {
            for (int i = 0; i < PassTxt.Length; i++)
            {
                PassTxt[i].text = "_";
            }
        }
        CancelInvoke("ResetTxt");
    }
    void Correct() {
        CorrectCode = true;
        gameObject.SetActive(false);
        CancelInvoke("Correct");
    }
    void DenyAll() {
        for (int i = 0; i < PassTxt.Length; i++)
        {
            PassTxt[i].enabled = false;
        }
        DenyTxt.SetActive(true);
        Invoke("CloseAll", 3f);
    }
    void CloseAll()
    {
        gameObject.SetActive(false);
        Get_PlayerCar.Instance.CFCanvas.SetActive(true);
        Get_PlayerCar.Instance.MainCanvas.SetActive(true);
        CancelInvoke("CloseAll");
    }
}
