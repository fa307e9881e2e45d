/*
 * Emits one full burst of explosion particles the first time the player enters this trigger;
 * explosioncheck blocks any later bursts from the same object.
 */
using UnityEngine;

public class ExplosionParticles : MonoBehaviour {

	ParticleSystem explosionParticles;
	bool explosioncheck;
	// Use this for initialization
	void Start () {
		explosionParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
		explosionParticles.enableEmission = false;
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Player" && !explosioncheck)        {
			explosionParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
			explosionParticles.particleSystem.Emit(explosionParticles.maxParticles);

			explosioncheck = true;
		}
	}
}
