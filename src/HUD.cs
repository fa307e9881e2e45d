/*
 * Draws the in-game HUD: the power-up countdowns, the altitude meter with its moving bird icon,
 * the score and the lives. Update reads the timers from the GameState object and caches a rounded
 * form and a one-decimal text form of each; OnGUI picks which one to show. The bird icon's height
 * comes from AltitudeMeter's static length and progress, and ypos gives AltitudeMeter the top of
 * the level. Sizes and positions are fractions of the screen.
 */
using UnityEngine;

[ExecuteInEditMode]
public class HUD : MonoBehaviour
{
    public GUISkin AstroBirdGUISkin;
    public GUIStyle TimerText;
    public Texture livesSprite;
    public Texture altitudeMeter;
    public Texture altitudeBird;

    public Rect altitudeMeterControl;
    
    public Vector2 hudSize;
    
    public Vector2 scoreLabelPosition;
    public Vector2 scorePosition;

    public Vector2 livesLabelPosition;
    public Vector2 livesPosition;

	public Vector2 timerPosition;
	private float PBCountdownWhole;
	private string PBCountdownDec;
	private float CoffeeCountdownWhole;
	private string CoffeeCountdownDec;
	private AstroWinParticles won;
	GameState gameState;
	
	public float ypos;
	
	void Awake()
	{
		//adjusts height according to the y pos of this
		ypos = gameObject.transform.position.y;
	}
	
	void Update()
	{
		gameState = GameObject.Find ("GameState").GetComponent<GameState>();
	
		// Mathf.Round gives the nearest whole second, so 3.6 shows as 4.
		PBCountdownWhole = Mathf.Round(gameState.PBTimer);
		string s = gameState.PBTimer.ToString();
		// Keeps one digit after the point: "0.734" has its '.' at index 1, so the first 3
		// characters, "0.7", remain. If the text has no '.', IndexOf gives -1 and only one
		// character is kept.
		PBCountdownDec = s.Substring(0, s.IndexOf('.')+2);
		
		CoffeeCountdownWhole = Mathf.Round(gameState.CoffeeTimer);
		s = gameState.CoffeeTimer.ToString();
		CoffeeCountdownDec = s.Substring(0, s.IndexOf('.')+2);
	}

    void OnGUI()
    {
	    GUI.skin = AstroBirdGUISkin;
	    GUI.skin.textField.fontSize = Screen.height/30; //font size depends on screen size
	    TimerText.fontSize = Screen.height/30;
	    
	    
	    // Above this many seconds a timer shows whole seconds; from here down to zero it shows the
	    // one-decimal text. The coffee and PB timers share one rect.
	    float timerstop = 1;
	    

		//Coffeecountdown, outputs the whole seconds until 1 sec, then outputs decimals unti 0
		if(AstroWinParticles.Won == false && gameState.CoffeeCheck == true && gameState.CoffeeTimer > timerstop)
		{	
		    GUI.TextField(new Rect(Screen.width*timerPosition.x, Screen.height*timerPosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + CoffeeCountdownWhole, TimerText);
		}
		if (AstroWinParticles.Won == false && gameState.CoffeeCheck == true && gameState.CoffeeTimer <= timerstop && 0f < gameState.CoffeeTimer)
		{
			GUI.TextField(new Rect(Screen.width*timerPosition.x, Screen.height*timerPosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + CoffeeCountdownDec, TimerText);
		}
		
		//PBcountdown, outputs the whole seconds until 1 sec, then outputs decimals unti 0
		if(AstroWinParticles.Won == false && gameState.PBCheck == true && gameState.PBTimer > timerstop)
		{	
		    GUI.TextField(new Rect(Screen.width*timerPosition.x, Screen.height*timerPosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + PBCountdownWhole, TimerText);
		}
		if (AstroWinParticles.Won == false && gameState.PBCheck == true && gameState.PBTimer <= timerstop && 0f < gameState.PBTimer)
		{
			GUI.TextField(new Rect(Screen.width*timerPosition.x, Screen.height*timerPosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + PBCountdownDec, TimerText);
		}

		//AltMeter

		GUI.DrawTexture(new Rect(Screen.width*altitudeMeterControl.x, Screen.height*altitudeMeterControl.y, Screen.width*altitudeMeterControl.width, Screen.height*altitudeMeterControl.height), altitudeMeter);
		
		// The icon is one eighth of the meter tall and starts that far above the meter's top. It
		// moves down by altmeterlength times astroprogress, which AltitudeMeter refreshes every 3
		// seconds, so at progress 1 its bottom edge meets the meter's bottom.
		GUI.DrawTexture(new Rect(Screen.width*altitudeMeterControl.x, Screen.height*altitudeMeterControl.y - Screen.height*altitudeMeterControl.height/8 + AltitudeMeter.altmeterlength*AltitudeMeter.astroprogress, Screen.width*altitudeMeterControl.width/1.5f, Screen.height*altitudeMeterControl.height/8), altitudeBird);
	    
	    GUI.TextField(new Rect(Screen.width*scoreLabelPosition.x, Screen.height*scoreLabelPosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), "Score:");
	    // The score's x position is a third of scorePosition.x.
	    GUI.TextField(new Rect(Screen.width*scorePosition.x/3, Screen.height*scorePosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + GameState.ScoreCount);
	    
	    // The icon is square, because both sides use screen width times hudSize.y.
	    GUI.DrawTexture(new Rect(Screen.width*livesLabelPosition.x, Screen.height*livesLabelPosition.y, Screen.width*hudSize.y, Screen.width*hudSize.y), livesSprite);
	    GUI.TextField(new Rect(Screen.width*livesPosition.x, Screen.height*livesPosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), "x" + GameState.TotalLives);
    }
}
