using UnityEngine;

public class AltitudeMeter_Getpos : MonoBehaviour {

	//Used atm just to gets the Y pos of the finish gameobject, which is in the UI
	public float ypos;
	
	//Use this for initialization
	void Awake () {
		// Read once at start; later moves of the finish object are not picked up.
		ypos = gameObject.transform.position.y;
	}
}
