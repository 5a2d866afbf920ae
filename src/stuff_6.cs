/*
 * Shows a health slider's value as text and switches the low-stamina effects and two action
 * buttons; HelthUpd runs at Start and must be called again after each slider change.
 */
using UnityEngine;
using UnityEngine.UI;

public class stuff_6 : MonoBehaviour {
    public Text MyTxt;
    public Slider HlthSlider;
    public Animation Stamina_Low;
    public Image Rmg_Stamina;
    public GameObject JumpBtn_Cf, PowerKick_Cf;
	void Start () {
        HelthUpd();
	}
	
	
	void Update () {
	}
    public void HelthUpd() {
        // "####" rounds to a whole number without leading zeros, so 42.6 shows "43"; values under
        // 1 are written as "0" instead.
        if (HlthSlider.value >= 1)
        {
            MyTxt.text = HlthSlider.value.ToString("####");
        }
        else {
            MyTxt.text = 0 + "" +"";
        }
        if (HlthSlider.value <= 18)
        {
            Stamina_Low.CrossFade("LowStamina");
            BtnsAct(false);
        }
        else {
            Stamina_Low.Stop("LowStamina");
            Rmg_Stamina.color = new Color(255,255,255);
            BtnsAct(true);
        }
    }
    private void BtnsAct(bool b) {
        JumpBtn_Cf.SetActive(b);
        PowerKick_Cf.SetActive(b);
    }
}
