using UnityEngine;

public class AstroDeathParticles : MonoBehaviour {
	ParticleSystem astroDeathParticles;
	float DeathTimer = 3.0f;
	public AudioClip DeathPop;

	public bool HasDied;

	public Ads ads;


	// Use this for initialization
	void Start () {
		astroDeathParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
		astroDeathParticles.enableEmission = false;
	
	}
	
	// Update is called once per frame
	void Update () {

		// While lives are zero or below, a full burst is emitted every frame. The object
		// deactivates after 3 seconds.
		if (GameState.TotalLives <= 0) {
			astroDeathParticles = gameObject.GetComponent("ParticleSystem") as ParticleSystem;
			astroDeathParticles.particleSystem.Emit(astroDeathParticles.maxParticles);

			DeathTimer -= Time.deltaTime;
			if (DeathTimer <= 0.0f) {
				gameObject.SetActive(false);
			}
			// Update keeps running for the timer, so HasDied limits the sound and the ad death
			// count to once per death.
			if (!HasDied) {
				AudioSource.PlayClipAtPoint(DeathPop, transform.position);
				HasDied = true;

				//adds a death count on the exact moment you die, used for the advertisements so player isn't spammed with ads
				ads = GameObject.Find("AdManager").GetComponent<Ads>();
				ads.DeathCount++;
			}
			
			
		}

	
	}
}
