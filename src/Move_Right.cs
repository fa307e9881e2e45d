/*
 * Moves the object right along its own right axis at 2 units per second. It starts once the
 * player's y minus this object's y is at most triggerproximity, and that latched trigger is never
 * cleared.
 */
using UnityEngine;

public class Move_Right : MonoBehaviour {

	public bool HasTriggered;
	
	public float speed;
	float movespeed = 2f;
	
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
			var translateamount = transform.right * Time.deltaTime * speed; 
			transform.Translate (translateamount);
		}
	}
}
