/*
 * Drives a particle effect shown while peanut butter is active, trading places with the background
 * star particles looked up by name. Start grabs GameState and this object's ParticleSystem and
 * mutes it. A peanut-butter trigger shows the effect and hides the stars. Update hides the effect
 * and restores the stars once both the peanut-butter and coffee timers are spent. Update also
 * hides the effect when lives run out or the level is won.
 */
using UnityEngine;

public class PowerUpPBParticles : MonoBehaviour {
	ParticleSystem starsParticlesLg;
	ParticleSystem starsParticlesSm;
	PowerUp_PB powerUp_PB;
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
		// The stars come back only when neither timer is running, so an active coffee effect keeps
		// them hidden.
		if (gameState.PBTimer <= 0 && gameState.CoffeeTimer <= 0){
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
		
		
		if (other.gameObject.tag == "PowerUp_PB") {
			
			powerUpParticles.enableEmission = true;
			starsParticlesLg = GameObject.Find("StarsParticlesLg").GetComponent<ParticleSystem>();
			starsParticlesLg.enableEmission = false;
			starsParticlesSm = GameObject.Find("StarsParticlesSm").GetComponent<ParticleSystem>();
			starsParticlesSm.enableEmission = false;
			
		}
		
		// Coffee cancels peanut butter: zeroing PBTimer makes the PowerUp_PB instance recorded in
		// pbid deactivate on its next Update.
		if (other.gameObject.tag == "PowerUp_Coffee"){
			powerUpParticles.enableEmission = false;
			//Turn off Peanut Butter Particle
			gameState.PBTimer= 0;
		}				
		
	}
}
