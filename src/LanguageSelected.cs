/*
 * Lights the glow object for the saved language choice on start and saves a new choice when
 * ApplyingNow is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSelected : MonoBehaviour {

	public Text 			LanguageTxt;

	public string[] 		Languages;
	public GameObject[] 	SelLanguGlow;

	int 					i;

	// Use this for initialization
	void Start () {
		i = PlayerPrefs.GetInt("LanguageSelected");
		// Only values 0 to 5 light a glow; any other value leaves every glow object as it was.
		if (PlayerPrefs.GetInt ("LanguageSelected") == 0) {
			CheckGlow (0);
		} else if (PlayerPrefs.GetInt ("LanguageSelected") == 1) {
			CheckGlow (1);
		} else if (PlayerPrefs.GetInt ("LanguageSelected") == 2) {
			CheckGlow (2);
		} else if (PlayerPrefs.GetInt ("LanguageSelected") == 3) {
			CheckGlow (3);
		} else if (PlayerPrefs.GetInt ("LanguageSelected") == 4) {
			CheckGlow (4);
		} else if (PlayerPrefs.GetInt ("LanguageSelected") == 5) {
			CheckGlow (5);
		}
	}
	private void CheckGlow(int no){
		for (int i = 0; i < SelLanguGlow.Length; i++) {
			if (i == no) {
				SelLanguGlow [i].SetActive (true);
			} else {
				SelLanguGlow [i].SetActive (false);
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only saves the value. The glow changes on the next Start, and the training texts change on
	/// their next SetText.
	/// </summary>
	public void ApplyingNow(int no){
		PlayerPrefs.SetInt ("LanguageSelected", no);
	}
}
