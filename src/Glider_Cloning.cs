/*
 * Trigger volume that spawns one copy of the glider prefab while a Player-tagged collider is
 * inside it and destroys that copy when the collider leaves. A static instance lets other scripts
 * reach the current clone.
 */
using UnityEngine;

public class Glider_Cloning : MonoBehaviour 
{
	/// <summary>
	/// Stops a second spawn: it is cleared after cloning and set again only once the clone is
	/// destroyed on exit.
	/// </summary>
	private bool Simultaneous=true;
	public GameObject Glider_Prefeb;
	public GameObject Clone_Obj;

	public static Glider_Cloning instance = null;
	public static Glider_Cloning Instance {
		get {
			return instance;
		}
	}
	void Awake()
	{
		// A later duplicate destroys its own GameObject, so the static reference keeps pointing at
		// the first instance.
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player") && Simultaneous) {
			Clone_Now ();
			Simultaneous = false;
		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.CompareTag("Player") && !Simultaneous) {
			Dest_Now ();
			Simultaneous = true;
		}
	}
	void Clone_Now()
	{
		Clone_Obj=Instantiate (Glider_Prefeb);
	}
	void Dest_Now()
	{
		Destroy (Clone_Obj);
	}
}
