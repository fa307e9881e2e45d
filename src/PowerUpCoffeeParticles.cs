/*
 * Drives a particle effect shown while coffee is active, swapping it with background star
 * particles found by name. Start fetches GameState and this object's ParticleSystem and mutes it.
 * A coffee trigger turns the effect on and the stars off. Update turns the effect off and the
 * stars back on once both coffee and peanut-butter timers have run out. Update also mutes the
 * effect when lives reach zero or the level is won.
 */
using UnityEngine;

public class PowerUpCoffeeParticles : MonoBehaviour {
	ParticleSystem starsParticlesLg;
	ParticleSystem starsParticlesSm;
	AstroWinParticles astroWinParticles;
	PowerUp_Coffee powerUp_Coffee;
	Animator animator;	
	GameState gameState;
	ParticleSystem powerUpParticles;

	// Use this for initialization
	void Start () {
		gameState = GameObject.Find("GameState").GetComponent<GameState>();
		powerUpParticles = (ParticleSystem)gameObject.GetComponent("ParticleSystem"); 
		powerUpParticles.enableEmission = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Both timers must be spent, so the stars stay hidden while either power-up is still
		// running.
		if (gameState.CoffeeTimer <= 0 && gameState.PBTimer <= 0){
			powerUpParticles.enableEmission = false;
			starsParticlesLg = GameObject.Find("StarsParticlesLg").GetComponent<ParticleSystem>();
			starsParticlesLg.enableEmission = true;
			starsParticlesSm = GameObject.Find("StarsParticlesSm").GetComponent<ParticleSystem>();
			starsParticlesSm.enableEmission = true;
			
		}
		
		if (GameState.TotalLives <= 0){
			powerUpParticles.enableEmission = false;
		}
		
		if(AstroWinParticles.Won == true){
			powerUpParticles.enableEmission = false;		
			
		}
	}

	void OnTriggerEnter2D(Collider2D other) {

		if (other.gameObject.tag == "PowerUp_Coffee") {
			
			powerUpParticles.enableEmission = true;
			starsParticlesLg = GameObject.Find("StarsParticlesLg").GetComponent<ParticleSystem>();
			starsParticlesLg.enableEmission = false;
			starsParticlesSm = GameObject.Find("StarsParticlesSm").GetComponent<ParticleSystem>();
			starsParticlesSm.enableEmission = false;
			
		}
		
		
		// Peanut butter cancels coffee: zeroing CoffeeTimer makes the PowerUp_Coffee instance
		// recorded in cfid deactivate on its next Update.
		if (other.gameObject.tag == "PowerUp_PB"){
			powerUpParticles.enableEmission = false;
			gameState.CoffeeTimer = 0;
		}		
	}
}
