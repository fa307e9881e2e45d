/*
 * Touching an object tagged Finish emits a burst sized from the babies collected and sets the
 * static Won flag. From then on, Update counts the static WinTimer down from 2.75 seconds each
 * frame.
 */
using UnityEngine;

public class AstroWinParticles : MonoBehaviour {

	ParticleSystem WinParticles;
	int winparticlecount;

	GameState gameState;

	public static float WinTimer;
	public static bool Won;

	// Use this for initialization
	void Start () {
		Won = false;
		WinTimer = 2.75f;

		WinParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
		WinParticles.enableEmission = false;

		gameState = GameObject.Find ("GameState").GetComponent<GameState>(); 

	
	}
	
	// Update is called once per frame
	void Update () {

		if (Won) {
			WinTimer -= Time.deltaTime;
		}	

	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Finish")        {

			// Integer division, so 7 babies give 3 particles and 1 baby gives 0.
			winparticlecount = gameState.BabyCount / 2; 

			WinParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
			WinParticles.particleSystem.Emit(winparticlecount);

			Won = true;

			
		}
	}
}
