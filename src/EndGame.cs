/*
 * Shows the game-over and win screens with their buttons once their delays run out. Update counts
 * GameOverTimer down while no lives remain and stops the bird. OnGUI draws the game-over screen
 * when that timer reaches zero, and draws the win screen when AstroWinParticles.WinTimer does. The
 * win screen also requests one ad and draws a star for a perfect run. Start looks up the named
 * scene objects that these later calls rely on.
 */
using UnityEngine;

public class EndGame : MonoBehaviour
{
	PlayerMovement playerMovement;
	GameState gameState;
	
	//Gui stuff
    public GUISkin AstroBirdGUISkin;
    public _GUIClasses.TextureGUI gameOverScreen = new _GUIClasses.TextureGUI();
    public _GUIClasses.TextureGUI winScreen = new _GUIClasses.TextureGUI();
    public Texture Replay;
    public Texture NextLevel;
    public Texture Quit;
    public Vector3 winButtonOffset;
    public Vector2 gameOverButtonOffset;
	
    public float buttonYOffset = 0.9f;
    public float buttonWidth = 0.25f;
    public float buttonHeight = 0.13f;
    
    public Texture Star;
    public Vector2 StarSize;
    public Vector2 StarPosition;
    
	//Game Over screen delay
	public float GameOverTimer = 2.75f;
    
    //Menu Button Sound
    public AudioClip button;
    
    //Menu Music
    public MenuMusic menumusic;
    
    //Ad GameObject
    public Ads ads;
    
    //Ads
    public bool HasShownAd;
	
	void Start ()
	{
		//Get the PlayerMovement script
		playerMovement = GameObject.Find ("AstroBird").GetComponent<PlayerMovement>();
		gameState = GameObject.Find ("GameState").GetComponent<GameState>();
		menumusic = GameObject.Find ("MenuMusic").GetComponent<MenuMusic>();
		ads = GameObject.Find ("AdManager").GetComponent<Ads>();
	}
	
	void Update ()
	{
	    // This runs every frame while lives are at zero, so the timer keeps falling below zero;
	    // OnGUI only needs it to be at or under zero.
	    if (GameState.TotalLives <= 0)
	    {
	    	GameOverTimer -= Time.deltaTime;
	    	
	    	playerMovement.speed = 0;
	    }
	}
	
    void OnGUI()
    {
		GUI.skin = AstroBirdGUISkin;
		GUI.skin.button.fontSize = Screen.height/30;
		
		// A lower depth draws on top, and the high-score labels use -10, so they appear above
		// these screens.
		GUI.depth = -2;
	    
		if(gameOverScreen.texture && GameOverTimer <= 0)
			{
				GUI.DrawTexture(new Rect(gameOverScreen.offset.x, gameOverScreen.offset.y, Screen.width, Screen.height), gameOverScreen.texture);
				
				// Each button's right edge sits at Screen.width times its offset, and its width is
				// half of buttonWidth. At 1000 px wide, with offset 0.3 and buttonWidth 0.25, the
				// button spans 175 to 300. Its height scales with screen width, not height.
				if (GUI.Button(new Rect(Screen.width*gameOverButtonOffset.x-Screen.width*buttonWidth*0.5f, Screen.height*buttonYOffset, Screen.width*buttonWidth*0.5f, Screen.width*buttonHeight), Replay))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				if (GUI.Button(new Rect(Screen.width*gameOverButtonOffset.y-Screen.width*buttonWidth*0.5f, Screen.height*buttonYOffset, Screen.width*buttonWidth*0.5f, Screen.width*buttonHeight), Quit))
				{
					Application.LoadLevel("AstroBird_Menu");
	            	menumusic.PlayingGameMusic = false;
				}
			}
			
		if(winScreen.texture && AstroWinParticles.WinTimer <= 0)
			{
				GUI.DrawTexture(new Rect(winScreen.offset.x, winScreen.offset.y, Screen.width, Screen.height), winScreen.texture);
				
				//Just once, show video ad upon winning
				if(!HasShownAd)
				{
					// HasShownAd limits this to the first frame the win screen is drawn, and the
					// ad's death count is reset at the same time.
					ads.ShowAd = true;
					ads.DeathCount = ads.DeathReset;
					HasShownAd = true;
				}
				
				if (GUI.Button(new Rect(Screen.width*winButtonOffset.x-Screen.width*buttonWidth*0.5f, Screen.height*buttonYOffset, Screen.width*buttonWidth*0.5f, Screen.width*buttonHeight), NextLevel))
				{
					// Loads the next scene by build index.
					Application.LoadLevel(Application.loadedLevel+1);
				}
				if (GUI.Button(new Rect(Screen.width*winButtonOffset.z-Screen.width*buttonWidth*0.5f, Screen.height*buttonYOffset, Screen.width*buttonWidth*0.5f, Screen.width*buttonHeight), Quit))
				{
					Application.LoadLevel("AstroBird_Menu");
	            	menumusic.PlayingGameMusic = false;
				}
				if (GUI.Button(new Rect(Screen.width*winButtonOffset.y-Screen.width*buttonWidth*0.5f, Screen.height*buttonYOffset, Screen.width*buttonWidth*0.5f, Screen.width*buttonHeight), Replay))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(gameState.Perfect)
				{	
					GUI.DrawTexture(new Rect(Screen.width*StarPosition.x, Screen.height*StarPosition.y, Screen.width*StarSize.x, Screen.width*StarSize.y), Star);
				}
			}
    }
}
