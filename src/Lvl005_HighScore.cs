/*
 * Saves this level's best score, best baby count and a perfect flag to PlayerPrefs, then draws
 * them once the level ends. Update compares each value with the stored one and writes only a
 * larger value. OnGUI, called after Update, reads the stored best, so a record from this run shows
 * the same frame. Start must find gameState and endGame before these run.
 */
using UnityEngine;


public class Lvl005_HighScore : MonoBehaviour {
	
	
	//////////////////////SCORE CODE//////////////////////
	public GameState gameState;
	public bool HasSaved;
	
	/// <summary>
	/// Screen fractions. At 1920x1080, (.49, .455) gives a corner at 940.8, 491.4, and hudSize
	/// gives a 441.6 by 54 pixel box.
	/// </summary>
	public Vector2 HScorePosition = new Vector2 (.49f, .455f);
	
	public Vector2 hudSize = new Vector2(.23f, .05f);
	
	public GUISkin ScoreGUISkin;
	public Vector2 ScorePosition = new Vector2 (.7246391f, .2558032f);
	////////////////////////////////////////////////////
	
	///////////////////BABIES CODE//////////////////////
	public bool HasSavedBabies;
	public Vector2 BabyScorePosition = new Vector2 (.49f, .3f);
	
	public EndGame endGame;
	
	///PERFECT CODE///
	bool PerfectCheck;
	////////////////////////////////////////////////////
	// Use this for initialization
	void Start () {
		
		// Requires objects named GameState and EndGame in the scene. A missing one makes Find
		// return null and GetComponent throw.
		gameState = GameObject.Find ("GameState").GetComponent<GameState>();
		endGame = GameObject.Find ("EndGame").GetComponent<EndGame>();
	}
	
	// Update is called once per frame
	void Update () {
		
		//////////////////////SCORE CODE//////////////////////
		if((AstroWinParticles.Won && !HasSaved && GameState.ScoreCount > PlayerPrefs.GetInt("HighScore_005")) ||
		   (endGame.GameOverTimer <= 0 && GameState.ScoreCount > PlayerPrefs.GetInt("HighScore_005")))
		{
			// A never-written key reads 0, so a first positive score is saved. Once saved, the
			// equal stored value blocks repeat writes until the score climbs.
			PlayerPrefs.SetInt ("HighScore_005", GameState.ScoreCount);
			HasSaved = true;
		}
		
		///////////////////BABIES CODE//////////////////////
		if ((AstroWinParticles.Won && !HasSavedBabies && gameState.BabyCount > PlayerPrefs.GetInt ("BabyScore_005"))||
		    (endGame.GameOverTimer <= 0 && gameState.BabyCount > PlayerPrefs.GetInt ("BabyScore_005")))
		{
			// Like the score, a missing key reads 0, and only a higher count overwrites it.
			PlayerPrefs.SetInt ("BabyScore_005", gameState.BabyCount);
			HasSavedBabies = true;
		}
		////////////////PERFECT CODE////////////////
		if (gameState.Perfect && !PerfectCheck){
			// Guarded by PerfectCheck so the flag is written only once per scene load.
			PlayerPrefs.SetInt("PerfectScore_005", 1);
			print ("perfect5");
			PerfectCheck = true;
		}
		
	}
	
	
	void OnGUI(){
		
		GUI.skin = ScoreGUISkin;
		// Integer division: a 1080-pixel height gives 36, a 600-pixel one 20.
		GUI.skin.label.fontSize = Screen.height / 30;
		GUI.depth = -10;
		
		//////////////////////SCORE CODE//////////////////////
		if ((AstroWinParticles.Won && AstroWinParticles.WinTimer <= 0)||(endGame.GameOverTimer <= 0)) {
			
			GUI.Label (new Rect (Screen.width * HScorePosition.x ,Screen.height * HScorePosition.y , Screen.width * hudSize.x, Screen.height * hudSize.y), " " + PlayerPrefs.GetInt("HighScore_005")); 
		}
		//////////////////// END SCORE CODE //////////////////////////.
		
		///////////////////CURRENT SCORE CODE////////////////////////
		if ((AstroWinParticles.Won && AstroWinParticles.WinTimer <= 0 )|| (endGame.GameOverTimer <= 0)) {
			
			GUI.Label (new Rect (Screen.width * ScorePosition.x ,Screen.height * ScorePosition.y , Screen.width * hudSize.x, Screen.height * hudSize.y), " " + GameState.ScoreCount); 
		}
		///////////////////CURRENT SCORE CODE////////////////////////
		
		///////////////////BABIES CODE////////////////////////
		if ((AstroWinParticles.Won && AstroWinParticles.WinTimer <= 0 )|| (endGame.GameOverTimer <= 0)) {
			
			GUI.Label (new Rect (Screen.width * BabyScorePosition.x ,Screen.height * BabyScorePosition.y , Screen.width * hudSize.x, Screen.height * hudSize.y), " " + gameState.BabyCount + "/30"); 
		}
		///////////////////BABIES CODE////////////////////////
	}
}
