/*
 * Sets the player's animation direction from keyboard or tilt input and exposes its current height
 * through the static ypos.
 */
using UnityEngine;

public class AstroController : MonoBehaviour {

	public static float ypos;
	Animator animator;



	// Use this for initialization
	void Awake () {
	
		animator = GetComponent<Animator>();
		ypos = gameObject.transform.position.y;

	}
	
	// Update is called once per frame
	void Update () {

				
		float h = Input.GetAxis("Horizontal");

		ypos = gameObject.transform.position.y;


		//Keyboard press control
		if (h > 0) {
			animator.SetInteger("Direction", 0);
		}
		else if (h < 0) {
			animator.SetInteger("Direction", 1);
		}


		//accelerometer control
		if (Input.acceleration.x > 0) {
			animator.SetInteger("Direction", 0);
		}
		else if (Input.acceleration.x < 0) {
			animator.SetInteger("Direction", 1);
		}

		if (GameState.TotalLives <= 0) {
			transform.DetachChildren(); 
			gameObject.SetActive(false);
		}
		// Checked last, so the win value 3 overrides both input directions.
		if (AstroWinParticles.Won){
			animator.SetInteger("Direction", 3);
		}
	}
}
