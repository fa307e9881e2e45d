/*
 * Keeps the star particles emitting during play and stops continuous emission once lives reach
 * zero or the level is won, both read from static values.
 */
using UnityEngine;

public class AstroParticles : MonoBehaviour {

	ParticleSystem StarsParticles;

	// Use this for initialization
	void Start () {
		StarsParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
		StarsParticles.enableEmission = true;	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameState.TotalLives <= 0) {
			StarsParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
			StarsParticles.enableEmission = false;		
		}

		if (AstroWinParticles.Won) {
			StarsParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
			StarsParticles.enableEmission = false;		
		}


	}
}
