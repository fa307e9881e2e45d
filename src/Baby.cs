/*
 * Handles collecting a baby when the player touches it. It hides itself, adds score, raises the
 * shared baby and life counters, and plays a sound and particle burst chosen by the current
 * multiplier. The multiplier then rises by one, up to 5, so successive pickups escalate.
 */
using UnityEngine;

public class Baby : MonoBehaviour {

	GameState gameState;
	ParticleSystem ComboParticles;


	public AudioClip finalcombo;
	public AudioClip finalcombo2;
	public AudioClip finalcombo3;
	public AudioClip finalcombo4;
	public AudioClip finalcombo5;

	void Awake() {
		gameState = GameObject.Find ("GameState").GetComponent<GameState>();  

		ComboParticles = GameObject.Find ("ComboParticles").GetComponent<ParticleSystem>();
		ComboParticles.enableEmission = false;
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Player")        {
			gameObject.SetActive(false);
			// Score also scales with lives: a babyScore of 100 at multiplier 2 with 3 lives adds
			// 600.
			GameState.ScoreCount += gameState.babyScore * gameState.scoreMultiplier * GameState.TotalLives;
			gameState.BabyCount++;

			gameState.LifeCounter++;

			ComboParticles = GameObject.Find ("ComboParticles").GetComponent<ParticleSystem>();
			// The multiplier is read before it is raised below, so the first pickup, at 1, plays
			// finalcombo with 5 particles.
			if (gameState.scoreMultiplier == 5) {
				AudioSource.PlayClipAtPoint(finalcombo5, transform.position);
				ComboParticles.particleSystem.Emit(200);
			}
			else if (gameState.scoreMultiplier == 1) {
				AudioSource.PlayClipAtPoint(finalcombo, transform.position);
				ComboParticles.particleSystem.Emit(5);
			}
			else if(gameState.scoreMultiplier == 2) {
				AudioSource.PlayClipAtPoint(finalcombo2, transform.position);
				ComboParticles.particleSystem.Emit(10);
			}
			else if (gameState.scoreMultiplier == 3) {
				AudioSource.PlayClipAtPoint(finalcombo3, transform.position);
				ComboParticles.particleSystem.Emit(20);
			}
			else if (gameState.scoreMultiplier == 4) {
				AudioSource.PlayClipAtPoint(finalcombo4, transform.position);
				ComboParticles.particleSystem.Emit(50);
			}
			
			if (gameState.scoreMultiplier < 5) {
				gameState.scoreMultiplier++;      	
			}
			
		}
	}

}
