/*
 * Once the player comes within triggerproximity in y, the trigger latches and the object bobs up
 * and down along its local up axis at 2 units per second, using the same flag-and-timer legs as a
 * horizontal swing.
 */
using UnityEngine;

public class Move_OscV : MonoBehaviour {

	public bool HasTriggered;

	public float speed;
	float movespeed = 2f;
	float ypos ;
	public float playerproximity;
	public float triggerproximity = 10f;
	
	public bool hasstarted;
	
	float movetime = 2f;
	bool rightfinished;
	float righttimer;
	float lefttimer;
	bool moveright;
	bool moveleft;

	// Update is called once per frame
	void Update () {

		ypos = gameObject.transform.position.y;
		playerproximity = AstroController.ypos - ypos;

		if(playerproximity <= triggerproximity && HasTriggered == false){
			HasTriggered = true;
		}

		if (HasTriggered == true){
			speed = movespeed;
			hasstarted = true;
		}
		
		
		// Until the first leg finishes, righttimer gains deltaTime here and again in the moveright
		// block. The first upward leg therefore lasts about 1 s (2 units), and each later leg
		// lasts 2 s, so the bob spans start-2 to start+2.
		if (!rightfinished && hasstarted){ 
			righttimer += Time.deltaTime; 
			moveright = true;
			
		}
		
		// This is not tied to rightfinished, so every upward leg flips to downward once righttimer
		// passes movetime.
		if (righttimer > movetime){
			rightfinished = true;
			righttimer = 0;
			moveright = false;
			moveleft = true;
			
		}
		
		if (lefttimer > movetime){
			lefttimer = 0;
			moveleft = false;
			moveright = true;
			
		}
		
		
		if (moveright){
			var translateamount = transform.up * Time.deltaTime * speed; 
			transform.Translate (translateamount);
			
			righttimer += Time.deltaTime;
		}
		
		if (moveleft){
			var translateamount2 = transform.up * Time.deltaTime * speed; 
			transform.Translate (-translateamount2);
			
			lefttimer += Time.deltaTime;
		}
	}
}
