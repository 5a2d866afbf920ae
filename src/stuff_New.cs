/*
 * Plays a low-health animation when ChngeStatus finds the slider at 18 or below, otherwise stops
 * it and sets the image color; callers must invoke ChngeStatus after changes.
 */
using UnityEngine;
using UnityEngine.UI;


public class stuff_New : MonoBehaviour {
    public Slider HlthSlider;
    public Animation LowHlth_Anim;
    public Image LowHlth_Img;
	// Use this for initialization
	void Start () {
	
	}
	void Update () {
	}
    public void ChngeStatus() {
        if (HlthSlider.value <= 18)
        {
            LowHlth_Anim.CrossFade("LowHealth");
        }
        else {
            LowHlth_Anim.Stop("LowHealth");
            LowHlth_Img.color = new Color(255,255,255);
        }
    }
    
}
