/*
 * Moves the object along its own up axis at 4 units per second. It starts once the player's y
 * minus this object's y is at most triggerproximity, and the latched trigger never resets.
 */
using UnityEngine;

public class Move_Up : MonoBehaviour {

	public bool HasTriggered;
	
	public float speed;
	float movespeed = 4f;
	
	float ypos ;
	public float playerproximity;
	public float triggerproximity = 10f;

	
	// Update is called once per frame
	void Update () {
		
		ypos = gameObject.transform.position.y;
		playerproximity = AstroController.ypos - ypos;
		
		if(playerproximity <= triggerproximity && HasTriggered == false){
			HasTriggered = true;
		}
		
		if (HasTriggered == true){
			speed = movespeed;
			var translateamount = transform.up * Time.deltaTime * speed; 
			transform.Translate (translateamount);
		}
	}
}
