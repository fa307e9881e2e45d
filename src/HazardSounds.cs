/*
 * Plays a hazard sound once, when the player's height is no more than triggerproximity above this
 * object.
 */
using UnityEngine;

public class HazardSounds : MonoBehaviour {

    public AudioClip HazardSound;
    public bool AudioIsPlaying;
    public float triggerproximity = 4;
    private float ypos;
    public float playerproximity;
    public bool mute;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	    ypos = gameObject.transform.position.y;
		
		// This is positive when the player is above the hazard. For example, a player at 10 and a
		// hazard at 7 give 3, which is within 4.
		playerproximity = AstroController.ypos - ypos;
		
		if(playerproximity <= triggerproximity && AudioIsPlaying == false)
		{
		    AudioSource.PlayClipAtPoint(HazardSound, transform.position);		    
		    AudioIsPlaying = true;
		}
		
	}
}
