/*
 * A peanut-butter pickup that slows the player. Touching the player hides its sprite, sets
 * PlayerMovement.speed to slowspeed, starts GameState's PBTimer and stores this instance's id in
 * pbid. The object stays active after pickup so Update keeps running. It deactivates itself when
 * the peanut-butter timer ends for the recorded instance, when its own KillTimer runs out, or when
 * the level is won.
 */
using UnityEngine ;

public class PowerUp_PB : MonoBehaviour {
    PlayerMovement playerMovement;
    GameState gameState;
	
	float LoopDuration = 1.5f;	
		
	Animator animator;	
	
	float LoopTimer;
	
	SpriteRenderer spriteRenderer;	
	
	
	
	float KillTimer;
	
	bool Kill;


    public AudioClip peanutbutter1;
    bool hasplayed;
	
	// Use this for initialization
	void Awake () {
		playerMovement = GameObject.Find ("AstroBird").GetComponent<PlayerMovement>();
		
		spriteRenderer = (SpriteRenderer)gameObject.GetComponent ("SpriteRenderer");
		
		
		gameState = GameObject.Find ("GameState").GetComponent<GameState> ();
		
		animator = GetComponent<Animator>();
		
		animator.SetInteger("State", 1);
		
		LoopTimer = LoopDuration;
		
		KillTimer = gameState.PBDuration;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The animator's State is 1 for the first 0.5 s of every 1.5 s loop and 0 for the
		// remaining 1 s, because the state flips at 1 and the timer restarts at 0.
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
		if (gameState.PBTimer <= 0 && gameState.pbid == gameObject.GetInstanceID()){
			// Only the instance whose id is still in pbid ends the slowdown, so an earlier pickup
			// cannot end a later one's effect.
			if (gameState.CoffeeTimer <= 0) playerMovement.speed =playerMovement.basespeed; //Coffee's speed stands while it runs
			gameState.PBCheck = false;
			gameObject.SetActive(false);
		}
		if(Kill == true){
			KillTimer -= Time.deltaTime;
		}
		
		// KillTimer starts at PBDuration as read in Awake and counts down only after pickup,
		// removing the object independently of PBTimer.
		if (KillTimer <= 0) {
			gameObject.SetActive (false);
		}
		
		
		if(AstroWinParticles.Won == true){
			
			gameObject.SetActive (false);		
			
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) {
        // The clip plays on the first trigger contact from any collider, before the Player tag
        // check, and only once per instance.
        if (!hasplayed)
        {
            AudioSource.PlayClipAtPoint(peanutbutter1, transform.position); hasplayed = true;
        }
		
		if (other.gameObject.tag == "Player") {
			
			// The sprite is hidden but the object stays active, so Update can still restore speed
			// when the timer ends.
			spriteRenderer.enabled = false;
			playerMovement.speed = playerMovement.slowspeed;
			gameState.PBCheck = true;
			gameState.PBTimer = gameState.PBDuration;
			Kill = true;
			
			gameState.pbid = gameObject.GetInstanceID();
		}
		
	}

}
