using UnityEngine;

public class Hazard_Credits : MonoBehaviour
{
    GameState gameState;
    
    public bool HasTakenLife;
    public AudioClip ExplosionSound;
    
    void Awake()
    {
                   
    }

    /// <summary>
    /// Same as Hazard but takes no life. It still sets hazardHit, and the explosion plays on first
    /// contact only.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {    
    	if(other.gameObject.tag == "Player")
    	{
    		gameState = GameObject.Find ("GameState").GetComponent<GameState>();
    	
	    	//Allow the player time even when hazard is hit (Score multiplier)
	        gameState.hazardHit = true;	
	        
	        //Only once
			if (HasTakenLife == false)
			{		        
		        //Plays the explosion sound, no life is taken here
			    AudioSource.PlayClipAtPoint (ExplosionSound, transform.position);
			}
	        
	        // Set outside the check so the explosion sound never repeats.
	        HasTakenLife = true;
    	}
    }
}
