using UnityEngine;

public class Hazard_Emitter : MonoBehaviour
{
    GameState gameState;
    
    public bool HasTakenLife;
    public AudioClip LoseALife;
    public AudioClip ExplosionSound;
    
    //Emission
    private ParticleSystem hazardParticles;
    
    void Awake()
    {
    	// Looked up in Awake, so a GameState object must already be in the scene when this loads.
    	gameState = GameObject.Find ("GameState").GetComponent<GameState>();
        hazardParticles = (ParticleSystem) gameObject.GetComponent("ParticleSystem");
        hazardParticles.enableEmission = true;
    }

    /// <summary>
    /// Costs one life on first contact and plays only the life-loss sound, not ExplosionSound.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {    
    	if(other.gameObject.tag == "Player")
    	{	    	
	    	//Allow the player time even when hazard is hit (Score multiplier)
	        gameState.hazardHit = true;	
	        
	        //Only once
    		if (HasTakenLife == false)
    		{
		        gameState.ExtraLives--;		        
		        gameState.LifeCounter = 0;
		        gameState.scoreMultiplier = 1;
		        
		        //Plays a death sound once a life has been taken away, but not once the birdman has ran out of lives
		        if(GameState.TotalLives > 1)
		        {
			    	AudioSource.PlayClipAtPoint (LoseALife, transform.position);
		        }
    		}
	        
	        HasTakenLife = true;
	        
	        //Emit particles, and then turn off emission sorta
	        hazardParticles = (ParticleSystem) gameObject.GetComponent("ParticleSystem");
	        // Stops new particles; ones already emitted live out their lifetime.
	        hazardParticles.enableEmission = false;
    	}
    }
}
