/*
 * A coffee pickup that speeds the player up. Touching the player hides its sprite, sets
 * PlayerMovement.speed to fastspeed, starts GameState's CoffeeTimer and stores this instance's id
 * in cfid. The object stays active after pickup so Update keeps running. It deactivates itself
 * when the coffee timer ends for the recorded instance, when its own KillTimer runs out, or when
 * the level is won.
 */
using UnityEngine;


public class PowerUp_Coffee : MonoBehaviour {
    PlayerMovement playerMovement;
    GameState gameState;
	
	float LoopDuration = 1.5f;	
		
	Animator animator;	
	
	float LoopTimer;
	
	SpriteRenderer spriteRenderer;	


	
	float KillTimer;
	
	bool Kill;


    public AudioClip coffee3;
    bool  hasplayed ;

	// Use this for initialization
	void Awake () {
		playerMovement = GameObject.Find ("AstroBird").GetComponent<PlayerMovement>();

		spriteRenderer = (SpriteRenderer)gameObject.GetComponent ("SpriteRenderer");


		gameState = GameObject.Find ("GameState").GetComponent<GameState> ();
		
		animator = GetComponent<Animator>();
		
		animator.SetInteger("State", 1);
		
		LoopTimer = LoopDuration;

		KillTimer = gameState.CoffeeDuration;
	}
	
	// Update is called once per frame
	void Update () {

		// The animator's State is 1 for the first 0.5 s of each 1.5 s loop and 0 for the last 1 s.
		// From 1.5 the timer passes 1 after 0.5 s, then reaches 0 and restarts.
		LoopTimer -= Time.deltaTime;

		if (LoopTimer <= 1){
			animator.SetInteger("State", 0);
		}
		
		if (LoopTimer <= 0){
			animator.SetInteger("State", 1);
			LoopTimer = LoopDuration;
		}


		//RESET!
		//If the timer is zero, but this instance still reacives
		if (gameState.CoffeeTimer <= 0 && gameState.cfid == gameObject.GetInstanceID()){
			// Only the instance last written to cfid ends the boost, so an older pickup cannot cut
			// short a newer one.
			if (gameState.PBTimer <= 0) playerMovement.speed =playerMovement.basespeed; //Peanut butter's speed stands while it runs
			gameState.CoffeeCheck = false;
			gameObject.SetActive(false);
		}
		if(Kill == true){
			KillTimer -= Time.deltaTime;
		}
		
		// KillTimer holds CoffeeDuration as read in Awake and counts down only after pickup,
		// deactivating the object regardless of CoffeeTimer.
		if (KillTimer <= 0) {
			gameObject.SetActive (false);
		}


		if(AstroWinParticles.Won == true){
		
			gameObject.SetActive (false);		
			
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
        // The clip plays on the first trigger contact from any collider, before the tag check, and
        // at most once per instance.
        if (!hasplayed)
        {
            AudioSource.PlayClipAtPoint(coffee3, transform.position); hasplayed = true;
        }
		
		if (other.gameObject.tag == "Player") {

			// The sprite is hidden rather than the object deactivated, so Update can later restore
			// the player's speed.
			spriteRenderer.enabled = false;
			playerMovement.speed = playerMovement.fastspeed;
			gameState.CoffeeCheck = true;
			gameState.CoffeeTimer = gameState.CoffeeDuration; 
			Kill = true;
		
			gameState.cfid = gameObject.GetInstanceID();
		}

	}
}
