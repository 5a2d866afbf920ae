/*
 * Each frame shows Me only while TagObj's tag equals Comp_Tag, and writes enabled only when its
 * value must change.
 */
using UnityEngine;

public class On_Off : MonoBehaviour {

    public GameObject TagObj;
    public string Comp_Tag;
    public MeshRenderer Me;
	void Start () {
		
	}
	
	void Update () {
        if (TagObj.tag.Equals(Comp_Tag) && !Me.enabled) {
            Me.enabled = true;
        }
        else if (!TagObj.tag.Equals(Comp_Tag) && Me.enabled) {
            Me.enabled = false;
        }
    }
}
