/*
 * Each frame toggles the buy button by comparing the price with saved money and, once the gun's
 * saved flag reads -1, swaps in the purchased marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_Capable : MonoBehaviour {

	public int GunNo;
	public int Amnts;
	public Button BuyBtn;
	public GameObject PurchasedBtn,GunStatus;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// When the price equals the money, neither test passes, so the button keeps its current
		// state.
		if(Amnts < PlayerPrefs.GetInt("Money_Paisa") && BuyBtn.interactable == false)
		{
			BuyBtn.interactable = true;
		}
		if(Amnts > PlayerPrefs.GetInt("Money_Paisa") && BuyBtn.interactable == true)
		{
			BuyBtn.interactable = false;
		}

		if(PlayerPrefs.GetInt("Gun"+GunNo) == -1 && GunStatus.activeInHierarchy)
		{
			BuyBtn.gameObject.SetActive(false);
			GunStatus.SetActive(false);
			PurchasedBtn.SetActive(true);
		}
	}
}
