/*
 * Emits a burst of combo particles when this object's trigger touches an object tagged Baby, and
 * the burst grows with the shared GameState's LifeCounter. Start finds the GameState object by
 * name and turns off continuous emission, so particles appear only from these explicit bursts.
 */
using UnityEngine;

public class AstroCombo : MonoBehaviour {
	
	GameState gameState;
	ParticleSystem ComboParticles;


	// Use this for initialization
	void Start () {
		gameState = GameObject.Find ("GameState").GetComponent<GameState>();  

		ComboParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
		ComboParticles.enableEmission = false;

	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Baby")        {
			// LifeCounter values 1, 2, 3, 4 and 5 give 5, 10, 25, 50 and 150 particles; any other
			// value, such as 0, emits nothing.
			if (gameState.LifeCounter == 5) {
				print ("Combo5");
				ComboParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
				ComboParticles.particleSystem.Emit(150);
				print ("Combo55");
				
			}
			else if (gameState.LifeCounter == 1) {
				print ("Combo1");
				ComboParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
				ComboParticles.particleSystem.Emit(5);
				print ("Combo11");
			}
			else if (gameState.LifeCounter == 2) {
				print ("Combo2");
				ComboParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
				ComboParticles.particleSystem.Emit(10);
				print ("Combo22");
			}
			else if (gameState.LifeCounter == 3) {
				print ("Combo3");
				ComboParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
				ComboParticles.particleSystem.Emit(25);
				print ("Combo33");
			}
			else if (gameState.LifeCounter == 4) {
				print ("Combo4");
				ComboParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
				ComboParticles.particleSystem.Emit(50);
				print ("Combo44");
			}
			
			
		}        
	}
}
