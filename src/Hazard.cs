using UnityEngine;

/// <summary>
/// On player contact, costs one life once, resets the life counter and score multiplier, and plays
/// loss sounds.
/// </summary>
public class Hazard : MonoBehaviour
{
    GameState gameState;
    
    public bool HasTakenLife;
    public AudioClip LoseALife;
    public AudioClip ExplosionSound;
    
    void Awake()
    {
                   
    }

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
		        gameState.ExtraLives--;		        
		        gameState.LifeCounter = 0;
		        gameState.scoreMultiplier = 1;
		        
		        //Plays a death sound after an explosion once a life has been taken away, but not once the birdman has ran out of lives
		        if(GameState.TotalLives > 1)
		        {
			    	AudioSource.PlayClipAtPoint (LoseALife, transform.position);
			    	AudioSource.PlayClipAtPoint (ExplosionSound, transform.position);
		        }
    		}
	        
	        // Set outside the check, so re-entering the trigger never costs another life.
	        HasTakenLife = true;
    	}
    }
}
