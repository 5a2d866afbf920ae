/*
 * Turns a blink animator on while a slider is below 40 and off once it is above 40, making the
 * image visible again when it stops.
 */
using UnityEngine;
using UnityEngine.UI;


public class Blinking : MonoBehaviour {

    public Slider Slider_Value;
    public Animator Blink_Anim;
    public Image Blink_Image;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Slider_Value.value < 40 && !Blink_Anim.enabled )
        {
            Blink_Anim.enabled = true;
        }

        else if (Slider_Value.value > 40 && Blink_Anim.enabled == true)
        {
            // At exactly 40 neither branch runs, so the current state stays. Turning the image on
            // keeps it from staying hidden when the animator stops partway through a blink.
            Blink_Anim.enabled = false;
            Blink_Image.enabled = true;
        }
	}
}
