using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the climber icon along the altitude meter by turning the player's height into a fraction
/// of the level length.
/// </summary>
public class AltitudeMeter : MonoBehaviour
{
    PlayerMovement playerMovement;
	AltitudeMeter_Getpos altitudeMeter_Getpos;
	HUD hud;
	
	public float levellength;
	public static float altmeterlength;
	
	public static float astroprogress;
	public float alticonstartpos;
	public float alticonypos;
	
	void Start()
	{
		//HUD constants
		hud = GameObject.Find ("HUD").GetComponent<HUD>();	// Import the HUD script
		altitudeMeter_Getpos = GameObject.Find ("FinishColliderAstro").GetComponent<AltitudeMeter_Getpos>();
		
		levellength = hud.ypos - altitudeMeter_Getpos.ypos;	//How far mr bird has to travel
		altmeterlength = Screen.height * hud.altitudeMeterControl.height;			//How tall the meter graphic is
		alticonstartpos = Screen.height*hud.altitudeMeterControl.y - hud.altitudeBird.height*0.5f;	//alticon based on y axis 
		
		StartCoroutine(AltitudeCaclulation());
	}
	
	IEnumerator AltitudeCaclulation()
	{
		// Stops updating once the level is won or lives run out, leaving the last progress value
		// in place.
		while(AstroWinParticles.Won == false && GameState.TotalLives>0)
		{	
			// Example: hud.ypos 10, finish ypos -90 gives levellength 100; AstroController.ypos
			// -40 gives (10 + 40) / 100 = 0.5.
			astroprogress = (hud.ypos - AstroController.ypos) / levellength;	//Like a %
		    alticonypos = alticonstartpos + altmeterlength*astroprogress;
			// Progress only refreshes every 3 seconds, so the icon moves in steps.
			yield return new WaitForSeconds(3);
		}
	}
}
