/*
 * Switches the player between normal play and gliding when the Get_Glider or Drop_Glider input
 * buttons are pressed, working through the Get_PlayerCar and Glider_Cloning singletons. Wearing
 * hides the traffic container and plays the curtain animation. It then parents the player and its
 * camera under the detached glider model, turns on the glider camera, and destroys the spawned
 * pickup clone. Dropping reverses the parenting and activation and re-enables the CF_Remain
 * objects and the traffic. The traffic container is found by name only on the first wear, so a
 * drop made before any wear leaves traffic untouched.
 */
using UnityEngine;


public class Gliding_Start : MonoBehaviour
{
	public static bool InAir=false;
	public Animation Blinks_Curtons;
	public GameObject Glider_Model;
	public GameObject Glider_Camera;

	public Transform JoyObject;					// Joystick "Handle" object

	public float currentsteer=0;
	GameObject TFCars_Tmp;
	static Gliding_Start instance;
	public static Gliding_Start Instance {
		get {
			return instance;
		}
	}
	void Awake()
	{
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
	}
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(ControlFreak2.CF2Input.GetButtonDown("Get_Glider"))
		{
			Wear_Glider ();
		}
		if(ControlFreak2.CF2Input.GetButtonDown("Drop_Glider"))
		{
			Drop_Glider ();
		}
	}

	public GameObject[] CF_Remain;

	void Drop_Glider()
	{
		TF_Cars_Set (true);
		Blinked_Now ();
		ReSetGlider ();
		Get_PlayerCar.Instance.E_Glidr_Btn_Set (false);
	}
	public void Wear_Glider()
	{
		// The lookup is cached. If the scene has no object with this name, the field stays null
		// and TF_Cars_Set skips it.
		if(TFCars_Tmp==null)
		{
		TFCars_Tmp = GameObject.Find ("TrafficCarsContainer");
		}
		TF_Cars_Set (false);
		Blinked_Now ();
		SetGlider ();

		Destroy (Glider_Cloning.Instance.Clone_Obj);
		Get_PlayerCar.Instance.Glidr_Btn_Set (false);
	}
	void ReSetGlider()
	{
		// Player and camera are unparented first because the glider model is still their parent.
		// Putting the model under the player before this would make a parent cycle.
		Get_PlayerCar.Instance.Player_MainCam.transform.parent = null;
		Get_PlayerCar.Instance.MainPlayer.transform.parent = null;
		Glider_Model.transform.parent = Get_PlayerCar.Instance.MainPlayer.transform;

		Get_PlayerCar.Instance.MainPlayer.SetActive(true);
		Get_PlayerCar.Instance.Player_MainCam.SetActive(true);
		Glider_Camera.SetActive (false);

		Glider_Model.SetActive (false);
		Cf_Setted (true);
	}
	void SetGlider()
	{
		Glider_Model.transform.parent = null;
		Get_PlayerCar.Instance.MainPlayer.transform.parent = Glider_Model.transform;
		Get_PlayerCar.Instance.Player_MainCam.transform.parent = Glider_Model.transform;

		Get_PlayerCar.Instance.MainPlayer.SetActive(false);
		Get_PlayerCar.Instance.Player_MainCam.SetActive(false);
		Glider_Camera.SetActive (true);

		Glider_Model.SetActive (true);
		Cf_Setted (false);
	}

	void Cf_Setted(bool b)
	{
		for (int i = 0; i < CF_Remain.Length; i++) 
		{
			CF_Remain [i].SetActive (b);
		}
	}
	void TF_Cars_Set(bool b)
	{
		if (TFCars_Tmp != null) {
			TFCars_Tmp.SetActive (b);
		}
	}
	public void Blinked_Now()
	{
		Blinks_Curtons.Play ();
	}
}
