/*
 * Saves level 001's high score, baby count and perfect flag in PlayerPrefs and shows them on the
 * end screens. Update writes each value once it beats the stored one, after a win or once the
 * game-over delay has run out. OnGUI shows the stored high score, the current score and the baby
 * count under the same conditions.
 */
using UnityEngine;

public class Lvl001_HighScore : MonoBehaviour
{    
    public GameState gameState;
    
    public bool HasSaved;
    public Vector2 HScorePosition;
    public Vector2 hudSize;

    public GUISkin ScoreGUISkin;
    public Vector2 ScorePosition;

	public bool HasSavedBabies;
	public Vector2 BabyScorePosition;
	
	public EndGame endGame;
	
	private bool PerfectCheck;
	
    void Start()
    {
    	gameState = GameObject.Find ("GameState").GetComponent<GameState>();
    	endGame = GameObject.Find ("EndGame").GetComponent<EndGame>();
    }
    
    void Update()
    {
        //Only save high score on winning or end of endgame Timer
        if ((AstroWinParticles.Won == true && HasSaved == false && GameState.ScoreCount > PlayerPrefs.GetInt("HighScore_001")) || (endGame.GameOverTimer <= 0 && GameState.ScoreCount > PlayerPrefs.GetInt("HighScore_001")))
        {
            //Save ScoreCount if it is greater than the saved High Score on win or gameover
            PlayerPrefs.SetInt("HighScore_001", GameState.ScoreCount);
            // After a write the stored value equals the score, so the comparison stops repeated
            // writes; HasSaved only gates the win branch.
            HasSaved = true;
        }
        if ((AstroWinParticles.Won == true && HasSavedBabies == false && gameState.BabyCount > PlayerPrefs.GetInt("BabyScore_001")) || (endGame.GameOverTimer <= 0 && gameState.BabyCount > PlayerPrefs.GetInt("BabyScore_001")))
        {
	        PlayerPrefs.SetInt("BabyScore_001", gameState.BabyCount);
	        HasSavedBabies = true;
        }
        // PerfectCheck lets this write happen once per scene load and stops it on later frames.
        if (gameState.Perfect == true && PerfectCheck == false)
        {
	        //If a perfect run, set PerfectScore to 1
	        PlayerPrefs.SetInt("PerfectScore_001", 1);
	        print ("perfect1");
	        PerfectCheck = true;
        }
    }   

    void OnGUI()
    {
        GUI.skin = ScoreGUISkin;
        GUI.skin.label.fontSize = Screen.height/30;
        GUI.depth = -10;

	    // && binds before ||, so this is true once the win delay has ended or once the game-over
	    // delay has run out.
	    if (AstroWinParticles.Won == true && AstroWinParticles.WinTimer <= 0 || endGame.GameOverTimer <= 0)
        {
            GUI.Label(new Rect(Screen.width*HScorePosition.x, Screen.height*HScorePosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + PlayerPrefs.GetInt("HighScore_001"));
        }
        if (AstroWinParticles.Won == true && AstroWinParticles.WinTimer <= 0 || endGame.GameOverTimer <= 0)
        {
            GUI.Label(new Rect(Screen.width*ScorePosition.x, Screen.height*ScorePosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + GameState.ScoreCount);
        }		
        if (AstroWinParticles.Won == true && AstroWinParticles.WinTimer <= 0  || endGame.GameOverTimer <= 0)
        {
            GUI.Label(new Rect(Screen.width*BabyScorePosition.x, Screen.height*BabyScorePosition.y, Screen.width*hudSize.x, Screen.height*hudSize.y), " " + gameState.BabyCount + "/30");
        }
    }
}
