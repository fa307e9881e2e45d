/*
 * Once the player's y minus this object's y falls to triggerproximity or less, HasTriggered
 * latches and is never cleared. From then on, each frame the object moves left at movespeed and is
 * pushed ever faster along its negative up axis.
 */
using UnityEngine;

public class Move_ArcLeft : MonoBehaviour {

	public bool HasTriggered;

	public float speed;
	public float movespeed = 4f;

	public float upspeed ;

	private float ypos ;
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
			// upspeed gains 2 per second from its inspector value, so the downward push ramps up
			// linearly and bends the path into an arc; starting from 0 it reaches 2 units/s after
			// 1 s.
			upspeed += Time.deltaTime * 2;
			var translateamount = transform.right * Time.deltaTime * speed; 
			transform.Translate (-translateamount);

			var upamount = transform.up * Time.deltaTime * upspeed; 
			transform.Translate (-upamount);
		}
	}
}
