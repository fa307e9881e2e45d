/*
 * Once the player's y minus this object's y is at most triggerproximity, HasTriggered latches and
 * is never cleared. Each frame after that, the object moves right at 4 units/s while sinking along
 * its negative up axis ever faster.
 */
using UnityEngine;

public class Move_ArcRight : MonoBehaviour {

	public bool HasTriggered;

	public float speed;
	float movespeed = 4f;

	float upspeed = 0 ;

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
			// upspeed starts at 0 and grows by 2 per second, so after 1.5 s the object sinks at 3
			// units/s; the growing sink against a steady sideways speed curves the path.
			upspeed += Time.deltaTime * 2;
			var translateamount = transform.right * Time.deltaTime * speed; 
			transform.Translate (translateamount);

			var upamount = transform.up * Time.deltaTime * upspeed; 
			transform.Translate (-upamount);
		}
	}
}
