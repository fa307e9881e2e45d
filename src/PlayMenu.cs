/*
 * Draws a level-select screen with Unity's immediate-mode GUI and rebuilds it on every OnGUI call.
 * Ten level slots sit on a grid made of three column offsets and four row offsets. Each slot shows
 * its saved high score, a perfect or imperfect badge, a baby icon with its saved count, and a
 * numbered button. Back and Credits share the fourth row. All positions and sizes are fractions of
 * the screen, set in the inspector. Start must have found the MenuMusic component before any level
 * or Credits button is clicked, because those handlers write its PlayingGameMusic flag along with
 * the static LoadingScreen flag.
 */
using UnityEngine;

/// <summary>
/// ExecuteInEditMode lets Unity call OnGUI in the editor as well, so the grid is drawn while the
/// fraction fields are tuned outside Play mode.
/// </summary>
[ExecuteInEditMode]
// Make PlayMenu class
public class PlayMenu : MonoBehaviour 
{
	// Can edit these in inspector
	public GUISkin MenuGUISkin;
	
	/// <summary>
	/// The same icon is drawn in every one of the ten slots, next to the count read from the
	/// matching BabyScore pref.
	/// </summary>
	public Texture babySprite;// Baby Birds Collectibles
	/// <summary>
	/// Drawn for a slot only when its PerfectScore pref equals exactly 1. Every other value,
	/// including the 0 that an unsaved key returns, draws imperfectSprite instead.
	/// </summary>
	public Texture perfectSprite;//Perfect Score
	public Texture imperfectSprite;//Imperfect Score
	public Texture Credits;//Button Credits
	/// <summary>
	/// Both button images are drawn inside square rectangles, because width and height are each the
	/// size field times Screen.width.
	/// </summary>
	public Texture Back;//Button Back
	
	/// <summary>
	/// Back and Credits sizes are fractions of Screen.width. Half of each size is subtracted from
	/// the column position, so each button is centred horizontally on its column.
	/// </summary>
	public float backSize;
	public float creditsSize;
	
	/// <summary>
	/// x scales with Screen.width and y with Screen.height, and this size is shared by the
	/// high-score labels and the baby-count labels.
	/// </summary>
	public Vector2 textFieldSize;
	/// <summary>
	/// Both parts are multiplied by Screen.height, unlike the x parts of the other offsets, so the
	/// score label's horizontal shift follows the screen height. At 1280x720 with column1Offset 0.2
	/// and an x of 0.05, the label's left edge is 256 - 36 = 220 pixels.
	/// </summary>
	public Vector2 scoreOffset;
	
	/// <summary>
	/// Button side as a fraction of Screen.width. At 1280 pixels wide, 0.1 gives 128x128 buttons
	/// whatever the screen height, and the left edge for column1Offset 0.2 is 256 - 64 = 192.
	/// </summary>
	public float buttonSize;
	
	/// <summary>
	/// Icon side as a fraction of Screen.width, so the icon stays square. babyIconOffset's x is
	/// scaled by width and its y by height, and both are subtracted from the slot's position.
	/// </summary>
	public float babyIconSize;
	public Vector2 babyIconOffset;
	/// <summary>
	/// Subtracted from each slot position in the same way as babyIconOffset, to place the count
	/// label.
	/// </summary>
	public Vector2 babyCountOffset;
	
	/// <summary>
	/// Badge side as a fraction of Screen.width. perfectOffset is subtracted from the slot
	/// position, with x scaled by width and y scaled by height.
	/// </summary>
	public float perfectSize;
	public Vector2 perfectOffset;
	
	/// <summary>
	/// Columns are fractions of Screen.width and rows are fractions of Screen.height. Slot n uses
	/// column ((n-1) mod 3)+1 and row ((n-1)/3)+1, so slot 4 opens row 2 and slot 10 sits alone in
	/// column 1 of row 4, beside Credits and Back.
	/// </summary>
	public float column1Offset;
	public float column2Offset;
	public float column3Offset;
	/// <summary>
	/// Buttons put their top edge at the row offset rather than centring on it. At 720 pixels high,
	/// a row offset of 0.25 puts the top edge at y = 180.
	/// </summary>
	public float row1Offset;
	public float row2Offset;
	public float row3Offset;
	public float row4Offset;
	
	/// <summary>
	/// Played through this GameObject's AudioSource on every button click, so that component has to
	/// be present.
	/// </summary>
	public AudioClip button;
	
	/// <summary>
	/// Public, but Start overwrites it, so any value assigned in the inspector is replaced by the
	/// object found by name.
	/// </summary>
	public MenuMusic menumusic;

	void Start()
	{
		// GameObject.Find returns null when no active object is named MenuMusic, and calling
		// GetComponent on that null throws.
		menumusic = GameObject.Find("MenuMusic").GetComponent<MenuMusic>();
	}
	
	// Draw on screen the GUI and the logic for changing scenes as called upon
	void OnGUI ()
	{
		GUI.skin = MenuGUISkin;
		// These sizes are written into the skin's shared styles, so anything else drawn with
		// MenuGUISkin gets them too. Integer division gives 720/25 = 28 for buttons and 720/30 =
		// 24 for labels on a 720-pixel-high screen. They are recomputed every call, so they follow
		// resolution changes.
		GUI.skin.button.fontSize = Screen.height/25;
		GUI.skin.label.fontSize = Screen.height/30;
		// A lower depth draws above the OnGUI output of scripts with a higher depth.
		GUI.depth = -1;
		
		// Add in everything for label for highscores
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.height * scoreOffset.x, Screen.height * row1Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_001"));
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so unplayed levels show "
		// 0" with the leading space. Slots 2 to 10 differ from slot 1 only in the column, the row
		// and the key suffix.
		GUI.Label(new Rect(Screen.width * column2Offset - Screen.height * scoreOffset.x, Screen.height * row1Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_002"));
		GUI.Label(new Rect(Screen.width * column3Offset - Screen.height * scoreOffset.x, Screen.height * row1Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_003"));
		
		// Second row of scores, keys 004 to 006, using row2Offset.
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.height * scoreOffset.x, Screen.height * row2Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_004"));
		GUI.Label(new Rect(Screen.width * column2Offset - Screen.height * scoreOffset.x, Screen.height * row2Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_005"));
		GUI.Label(new Rect(Screen.width * column3Offset - Screen.height * scoreOffset.x, Screen.height * row2Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_006"));
		
		// Third row of scores, keys 007 to 009, using row3Offset.
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.height * scoreOffset.x, Screen.height * row3Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_007"));
		GUI.Label(new Rect(Screen.width * column2Offset - Screen.height * scoreOffset.x, Screen.height * row3Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_008"));
		GUI.Label(new Rect(Screen.width * column3Offset - Screen.height * scoreOffset.x, Screen.height * row3Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_009"));
		
		// Slot 10 is the only score in row 4, in column 1.
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.height * scoreOffset.x, Screen.height * row4Offset - Screen.height * scoreOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("HighScore_010"));
		
		
		// Add in everything for perfect scores
		if(PlayerPrefs.GetInt("PerfectScore_001") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row1Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row1Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		// Slot 2 uses the same test, and both branches draw at the identical rectangle. Only the
		// texture changes, so a stored 2 or -1 shows as imperfect.
		if(PlayerPrefs.GetInt("PerfectScore_002") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * perfectOffset.x, Screen.height * row1Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * perfectOffset.x, Screen.height * row1Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		if(PlayerPrefs.GetInt("PerfectScore_003") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * perfectOffset.x, Screen.height * row1Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * perfectOffset.x, Screen.height * row1Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		// From here on the badges follow the same column and row pattern as the scores, with slot
		// 4 starting row 2.
		if(PlayerPrefs.GetInt("PerfectScore_004") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row2Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row2Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		if(PlayerPrefs.GetInt("PerfectScore_005") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * perfectOffset.x, Screen.height * row2Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * perfectOffset.x, Screen.height * row2Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		if(PlayerPrefs.GetInt("PerfectScore_006") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * perfectOffset.x, Screen.height * row2Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * perfectOffset.x, Screen.height * row2Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		// Slots 7 to 9 fill row 3 from column 1 to column 3.
		if(PlayerPrefs.GetInt("PerfectScore_007") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row3Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row3Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		if(PlayerPrefs.GetInt("PerfectScore_008") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * perfectOffset.x, Screen.height * row3Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * perfectOffset.x, Screen.height * row3Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		if(PlayerPrefs.GetInt("PerfectScore_009") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * perfectOffset.x, Screen.height * row3Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * perfectOffset.x, Screen.height * row3Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
		
		// The slot 10 badge lands in row 4, column 1, next to the Credits and Back buttons.
		if(PlayerPrefs.GetInt("PerfectScore_010") == 1)
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row4Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), perfectSprite);
		else
			GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * perfectOffset.x, Screen.height * row4Offset - Screen.height * perfectOffset.y, Screen.width * perfectSize, Screen.width * perfectSize), imperfectSprite);
			
		
		// Draw all the babies
		GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * babyIconOffset.x, Screen.height * row1Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		// Icons are drawn in every slot whatever the count. Because they are drawn after the
		// badges, they appear on top wherever the two rectangles overlap.
		GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * babyIconOffset.x, Screen.height * row1Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * babyIconOffset.x, Screen.height * row1Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		
		// Row 2 icons for slots 4 to 6.
		GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * babyIconOffset.x, Screen.height * row2Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * babyIconOffset.x, Screen.height * row2Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * babyIconOffset.x, Screen.height * row2Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		
		// Row 3 icons for slots 7 to 9.
		GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * babyIconOffset.x, Screen.height * row3Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		GUI.DrawTexture(new Rect(Screen.width * column2Offset - Screen.width * babyIconOffset.x, Screen.height * row3Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		GUI.DrawTexture(new Rect(Screen.width * column3Offset - Screen.width * babyIconOffset.x, Screen.height * row3Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		
		// The single row 4 icon belongs to slot 10.
		GUI.DrawTexture(new Rect(Screen.width * column1Offset - Screen.width * babyIconOffset.x, Screen.height * row4Offset - Screen.height * babyIconOffset.y, Screen.width * babyIconSize, Screen.width * babyIconSize), babySprite);
		
		
		// Draw all the displays
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.width * babyCountOffset.x, Screen.height * row1Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_001"));
		// Counts read from the BabyScore keys also show 0 when a key is missing. Unlike the
		// high-score labels, the x offset here is scaled by Screen.width.
		GUI.Label(new Rect(Screen.width * column2Offset - Screen.width * babyCountOffset.x, Screen.height * row1Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_002"));
		GUI.Label(new Rect(Screen.width * column3Offset - Screen.width * babyCountOffset.x, Screen.height * row1Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_003"));
		
		// Counts for slots 4 to 6 on row 2.
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.width * babyCountOffset.x, Screen.height * row2Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_004"));
		GUI.Label(new Rect(Screen.width * column2Offset - Screen.width * babyCountOffset.x, Screen.height * row2Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_005"));
		GUI.Label(new Rect(Screen.width * column3Offset - Screen.width * babyCountOffset.x, Screen.height * row2Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_006"));
		
		// Counts for slots 7 to 9 on row 3.
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.width * babyCountOffset.x, Screen.height * row3Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_007"));
		GUI.Label(new Rect(Screen.width * column2Offset - Screen.width * babyCountOffset.x, Screen.height * row3Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_008"));
		GUI.Label(new Rect(Screen.width * column3Offset - Screen.width * babyCountOffset.x, Screen.height * row3Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_009"));
		
		// The slot 10 count, the last label before the buttons. It is drawn before them, so a
		// button covers it where they overlap.
		GUI.Label(new Rect(Screen.width * column1Offset - Screen.width * babyCountOffset.x, Screen.height * row4Offset - Screen.height * babyCountOffset.y, Screen.width * textFieldSize.x, Screen.height * textFieldSize.y), " " + PlayerPrefs.GetInt("BabyScore_010"));
		
		// Back Button with logic code
		if (GUI.Button(new Rect(Screen.width * column3Offset - Screen.width * backSize*0.5f, Screen.height * row4Offset, Screen.width * backSize, Screen.width * backSize), Back))
        {
			// GUI.Button returns true only on the event in which a click completes, so this block
			// runs once per click. The Back path leaves LoadingScreen.loadingScreen and the music
			// flag unchanged, unlike the level and Credits buttons.
			audio.PlayOneShot(button);
            // Scenes are loaded by name, so each name used here must match a scene in the build
            // settings.
            Application.LoadLevel("AstroBird_Menu");
		}
		
		// Credits Button with logic code
		if (GUI.Button(new Rect(Screen.width * column2Offset - Screen.width * creditsSize*0.5f, Screen.height * row4Offset, Screen.width * creditsSize, Screen.width * creditsSize), Credits))
        {
			// The flag is a static field, so setting it here carries it across the scene change
			// into the loaded scene.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_LevelCredits");
			// This depends on Start having found MenuMusic. If it did not, this line throws after
			// the load has already been requested.
			menumusic.PlayingGameMusic = true;

		}
		
		
		// Level 1 Button with logic code
		if (GUI.Button(new Rect(Screen.width * column1Offset - Screen.width * buttonSize*0.5f, Screen.height * row1Offset, Screen.width * buttonSize, Screen.width * buttonSize), "1"))
        {
			// Each of buttons 1 to 10 runs these same four steps in the same order. Only the scene
			// name and the grid cell change.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level001");
			// The music flag is written on every level button, so switching from any slot has the
			// same effect on MenuMusic.
			menumusic.PlayingGameMusic = true;
		}
		
		// Level 2 Button with logic code	
		if (GUI.Button(new Rect(Screen.width * column2Offset - Screen.width * buttonSize*0.5f, Screen.height * row1Offset, Screen.width * buttonSize, Screen.width * buttonSize), "2"))
        {
			// Scene AstroBird_Level002, from column 2 of row 1.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level002");
			menumusic.PlayingGameMusic = true;
		}
		
		// Button 3 sits in column 3 of row 1. At 1280 wide with column3Offset 0.8 and buttonSize
		// 0.1, its left edge is 1024 - 64 = 960.
		if (GUI.Button(new Rect(Screen.width * column3Offset - Screen.width * buttonSize*0.5f, Screen.height * row1Offset, Screen.width * buttonSize, Screen.width * buttonSize), "3"))
        {
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level003");
			menumusic.PlayingGameMusic = true;
		}
		
		// Button 4 is the first cell that uses row2Offset.
		if (GUI.Button(new Rect(Screen.width * column1Offset - Screen.width * buttonSize*0.5f, Screen.height * row2Offset, Screen.width * buttonSize, Screen.width * buttonSize), "4"))
        {
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level004");
			menumusic.PlayingGameMusic = true;
		}
		
		// Level 5 Button with logic code	
		if (GUI.Button(new Rect(Screen.width * column2Offset - Screen.width * buttonSize*0.5f, Screen.height * row2Offset, Screen.width * buttonSize, Screen.width * buttonSize), "5"))
        {
			// Button 5 sits in the middle of the grid, at column 2 of row 2.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level005");
			menumusic.PlayingGameMusic = true;
		}
		
		// Button 6 closes row 2 in column 3.
		if (GUI.Button(new Rect(Screen.width * column3Offset - Screen.width * buttonSize*0.5f, Screen.height * row2Offset, Screen.width * buttonSize, Screen.width * buttonSize), "6"))
        {
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level006");
			menumusic.PlayingGameMusic = true;
		}
		
		// Level 7 Button with logic code	
		if (GUI.Button(new Rect(Screen.width * column1Offset - Screen.width * buttonSize*0.5f, Screen.height * row3Offset, Screen.width * buttonSize, Screen.width * buttonSize), "7"))
        {
			// Button 7 opens row 3.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level007");
			menumusic.PlayingGameMusic = true;
		}
		
		// Level 8 Button with logic code	
		if (GUI.Button(new Rect(Screen.width * column2Offset - Screen.width * buttonSize*0.5f, Screen.height * row3Offset, Screen.width * buttonSize, Screen.width * buttonSize), "8"))
        {
			// Button 8 uses column2Offset with row3Offset.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level008");
			menumusic.PlayingGameMusic = true;
		}
		
		// Level 9 Button with logic code	
		if (GUI.Button(new Rect(Screen.width * column3Offset - Screen.width * buttonSize*0.5f, Screen.height * row3Offset, Screen.width * buttonSize, Screen.width * buttonSize), "9"))
        {
			// Button 9 is the last cell of row 3.
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level009");
			menumusic.PlayingGameMusic = true;
		}
		
		// Button 10 shares row 4 with Credits and Back. It and Credits use the same top edge and
		// are centred on their columns, so large buttonSize or creditsSize values relative to the
		// column spacing make them overlap.
		if (GUI.Button(new Rect(Screen.width * column1Offset - Screen.width * buttonSize*0.5f, Screen.height * row4Offset, Screen.width * buttonSize, Screen.width * buttonSize), "10"))
        {
			LoadingScreen.loadingScreen = true;
			audio.PlayOneShot(button);
            Application.LoadLevel("AstroBird_Level010");
			// Scene AstroBird_Level010, the highest level reachable from this menu.
			menumusic.PlayingGameMusic = true;
		}
	}
}
