using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	public float speed ;
	

	
	//Acceleration Timer
	public float AccelTimer = 0.02f;
	 
	public float basespeed = 4f; 
    public float fastspeed = 8f;
    public float slowspeed = 2f;

	// Use this for initialization
	void Start () {
		speed = basespeed;
	}
	
	// Update is called once per frame
	void Update () {

		//Keeps player moving forward
		if(!AstroWinParticles.Won){
			// Forward is opposite the up axis; speed is the value the pickups change.
			var translateamount = transform.up * Time.deltaTime * speed; 
			transform.Translate (-translateamount);
		} else {
			// After a win, x is pinned to 0 while y and z stay.
			transform.position = new Vector3(Mathf.Clamp(transform.position.x, 0f, 0f), transform.position.y, transform.position.z);

		}

		//SEPERATE DESKTOP CONTROLS
		var translateamount2 = Input.GetAxis ("Horizontal") * transform.right * Time.deltaTime * speed *2; 
		transform.Translate (translateamount2);
		//SEPERATE DESKTOP CONTROLS END
		
		if (AccelTimer > 0){
			AccelTimer -= Time.deltaTime;
		}


		//iOS CONTROLS
		if (AccelTimer <= 0){

			MovePlayer();

			AccelTimer = 0.02f;
		}
	}


	void MovePlayer () {
		
		transform.Translate(Input.acceleration.x, 0f, 0f);
		
	}
}
