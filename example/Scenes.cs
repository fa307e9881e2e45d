using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes as the engine's scene files would hold them: the objects under the names and tags
/// the scripts look up, their Inspector values, and blank placeholders for art and sound. Also the
/// host's stand-in for physics: the triggers sent when the bird reaches an object.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Given to Application.levels: a name's index becomes loadedLevel, so the menu is 0 and
	/// AstroBird_Level001 is 1, and LoadLevel with a number picks from here.
	/// </summary>
	public static readonly string[] order = {"AstroBird_Menu", "AstroBird_Level001", "AstroBird_Level002", "AstroBird_Level003", "AstroBird_Level004", "AstroBird_Level005", "AstroBird_Level006", "AstroBird_Level007", "AstroBird_Level008", "AstroBird_Level009", "AstroBird_Level010", "AstroBird_LevelCredits"};
	/// <summary>
	/// Seconds per host frame, so one simulated second is 50 frames; Host.Seconds(1) runs Ceiling(1
	/// / 0.02) = 50 frames.
	/// </summary>
	public const float step = 0.02f;
	/// <summary>
	/// Objects Put has made in the current scene and not yet touched; a build empties it and Reach
	/// drops each object it touches, so each triggers at most once.
	/// </summary>
	static List<GameObject> reachable = new List<GameObject> ();

	// Sets the engine up and makes the objects kept across scenes
	public static void Start () {
		Application.levels = order;
		Screen.width = 480;
		Screen.height = 800;
		// Engine's Load calls this at the end of a frame, once the objects not kept are gone, so
		// scripts made in Build get Awake and Start in the next frame.
		Engine.buildScene = Build;

		Ads ads = new GameObject ("AdManager").AddComponent<Ads> ();
		ads.AdExitButtonCTRL = new Rect (0.9f, 0f, 0.1f, 0.1f);
		ads.ExitAd = Blank ("ExitAd");
		GameObject music = new GameObject ("MenuMusic");
		music.AddComponent<AudioSource> ();
		MenuMusic menuMusic = music.AddComponent<MenuMusic> ();
		menuMusic.menuTrack = Clip ("MenuTrack");
		menuMusic.gameTrack = Clip ("GameTrack");
		new GameObject ("LoadingScreen").AddComponent<LoadingScreen> ().loadingImage = Blank ("LoadingImage");
	}

	static void Build (string name) {
		// Emptied first so Reach scans only the scene being built; the previous scene's objects
		// were already destroyed by the load.
		reachable.Clear ();
		if (name == "AstroBird_Menu")
			Menu ();
		// Only the menu and level 1 get objects; loading any other name in the order leaves just
		// the kept objects.
		if (name == "AstroBird_Level001")
			Level ();
	}

	static void Menu () {
		GameObject menu = new GameObject ("PlayMenu");
		menu.AddComponent<AudioSource> ();
		PlayMenu playMenu = menu.AddComponent<PlayMenu> ();
		playMenu.babySprite = Blank ("BabyIcon");
		playMenu.perfectSprite = Blank ("PerfectBadge");
		playMenu.imperfectSprite = Blank ("ImperfectBadge");
		playMenu.Credits = Blank ("Credits");
		playMenu.Back = Blank ("Back");
		playMenu.button = Clip ("Click");
		playMenu.backSize = playMenu.creditsSize = playMenu.buttonSize = 0.15f;
		playMenu.textFieldSize = new Vector2 (0.2f, 0.04f);
		playMenu.scoreOffset = new Vector2 (0.1f, 0.05f);
		playMenu.babyIconSize = playMenu.perfectSize = 0.05f;
		playMenu.babyIconOffset = new Vector2 (0.12f, -0.15f);
		playMenu.babyCountOffset = new Vector2 (0.06f, -0.15f);
		playMenu.perfectOffset = new Vector2 (-0.08f, -0.15f);
		playMenu.column1Offset = 0.2f;
		playMenu.column2Offset = 0.5f;
		playMenu.column3Offset = 0.8f;
		playMenu.row1Offset = 0.1f;
		playMenu.row2Offset = 0.3f;
		playMenu.row3Offset = 0.5f;
		playMenu.row4Offset = 0.7f;
	}

	// Level 1 falls from y 0 to the finish at y -60. The bird is made first, so the level's
	// GameState holds it still after PlayerMovement's Start has set its speed.
	static void Level () {
		GameObject bird = new GameObject ("AstroBird");
		bird.tag = "Player";
		bird.AddComponent<Collider2D> ();
		bird.AddComponent<PlayerMovement> ();
		bird.AddComponent<AstroController> ();
		bird.AddComponent<Animator> ();
		Child (bird, "ComboParticles").AddComponent<AstroCombo> ();
		Child (bird, "DeathParticles").AddComponent<AstroDeathParticles> ().DeathPop = Clip ("DeathPop");
		Child (bird, "WinParticles").AddComponent<AstroWinParticles> ();
		Child (bird, "CoffeeTrail").AddComponent<PowerUpCoffeeParticles> ();
		Child (bird, "PBTrail").AddComponent<PowerUpPBParticles> ();

		// The finish sits on the bird's starting column at x 0, 60 units below its start.
		Put ("FinishColliderAstro", "Finish", 0, -60).AddComponent<AltitudeMeter_Getpos> ();
		GameObject hudObject = new GameObject ("HUD");
		HUD hud = hudObject.AddComponent<HUD> ();
		hud.TimerText = new GUIStyle ();
		hud.livesSprite = Blank ("Lives");
		hud.altitudeMeter = Blank ("AltitudeMeter");
		hud.altitudeBird = Blank ("AltitudeBird");
		hud.altitudeBird.height = 32;
		hud.altitudeMeterControl = new Rect (0.9f, 0.1f, 0.05f, 0.6f);
		hud.hudSize = new Vector2 (0.25f, 0.05f);
		hud.scoreLabelPosition = new Vector2 (0.02f, 0.02f);
		hud.scorePosition = new Vector2 (0.6f, 0.02f);
		hud.livesLabelPosition = new Vector2 (0.02f, 0.08f);
		hud.livesPosition = new Vector2 (0.1f, 0.08f);
		hud.timerPosition = new Vector2 (0.45f, 0.02f);
		hudObject.AddComponent<AltitudeMeter> ();

		new GameObject ("GameState").AddComponent<GameState> ();
		new GameObject ("TapStart").AddComponent<SpriteRenderer> ();
		new GameObject ("Main Camera").AddComponent<CameraMovement> ();
		foreach (string stars in new[] {"StarsParticlesLg", "StarsParticlesSm"}) {
			GameObject starField = new GameObject (stars);
			starField.AddComponent<ParticleSystem> ();
			starField.AddComponent<AstroParticles> ();
		}

		GameObject end = new GameObject ("EndGame");
		EndGame endGame = end.AddComponent<EndGame> ();
		endGame.gameOverScreen.texture = Blank ("GameOverScreen");
		endGame.winScreen.texture = Blank ("WinScreen");
		endGame.Replay = Blank ("Replay");
		endGame.NextLevel = Blank ("NextLevel");
		endGame.Quit = Blank ("Quit");
		endGame.Star = Blank ("Star");
		endGame.winButtonOffset = new Vector3 (0.3f, 0.5f, 0.7f);
		endGame.gameOverButtonOffset = new Vector2 (0.35f, 0.65f);
		endGame.StarSize = new Vector2 (0.2f, 0.2f);
		endGame.StarPosition = new Vector2 (0.4f, 0.3f);
		endGame.button = Clip ("Click");
		Lvl001_HighScore best = end.AddComponent<Lvl001_HighScore> ();
		best.hudSize = new Vector2 (0.23f, 0.05f);
		best.HScorePosition = new Vector2 (0.49f, 0.45f);
		best.ScorePosition = new Vector2 (0.49f, 0.25f);
		best.BabyScorePosition = new Vector2 (0.49f, 0.3f);

		// Six babies on the column x 0, at y -5 through -30 in steps of 5: i = 3 puts one at y
		// -15.
		for (int i = 1; i <= 6; i++) {
			Baby baby = Put ("Baby", "Baby", 0, -5 * i).AddComponent<Baby> ();
			baby.finalcombo = Clip ("Combo1");
			baby.finalcombo2 = Clip ("Combo2");
			baby.finalcombo3 = Clip ("Combo3");
			baby.finalcombo4 = Clip ("Combo4");
			baby.finalcombo5 = Clip ("Combo5");
		}
		Pickup ("PowerUp_Coffee", 0, -40).AddComponent<PowerUp_Coffee> ().coffee3 = Clip ("Coffee");

		// At x 2 this is more than a unit off the starting column, so Reach touches it only after
		// the bird has moved sideways; the obstacle at x 3 likewise.
		GameObject hazard = Put ("Hazard", "Untagged", 2, -25);
		hazard.AddComponent<Animator> ();
		hazard.AddComponent<ParticleSystem> ();
		Hazard hit = hazard.AddComponent<Hazard> ();
		hit.LoseALife = Clip ("LoseALife");
		hit.ExplosionSound = Clip ("Explosion");
		hazard.AddComponent<HazardSprite> ();
		hazard.AddComponent<ExplosionParticles> ();
		hazard.AddComponent<HazardSounds> ().HazardSound = Clip ("HazardNear");

		GameObject obstacle = Put ("Obstacle", "Untagged", 3, -35);
		obstacle.AddComponent<SpriteRenderer> ();
		obstacle.AddComponent<Move_Osc> ();
		obstacle.AddComponent<SpriteRendering> ();
	}

	// An object the bird can reach, with the collider that triggers carry
	public static GameObject Put (string name, string tag, float x, float y) {
		GameObject thing = new GameObject (name);
		thing.tag = tag;
		thing.transform.position = new Vector3 (x, y, 0);
		thing.AddComponent<Collider2D> ();
		reachable.Add (thing);
		return thing;
	}

	public static GameObject Pickup (string tag, float x, float y) {
		GameObject pickup = Put (tag, tag, x, y);
		pickup.AddComponent<SpriteRenderer> ();
		pickup.AddComponent<Animator> ();
		return pickup;
	}

	static GameObject Child (GameObject parent, string name) {
		GameObject child = new GameObject (name);
		child.AddComponent<ParticleSystem> ();
		// Placed on the parent before parenting, so the child starts where the bird is and then
		// follows each later change of the bird's position.
		child.transform.position = parent.transform.position;
		child.transform.parent = parent.transform;
		return child;
	}

	static Texture Blank (string name) {
		// Art and sound are only names, which is what GUI and AudioSource record, so
		// Click("Replay") and the Sounds list refer to them by these names.
		return new Texture { name = name };
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	// As physics would: OnTriggerEnter2D to the object, and to the bird and its children
	public static void Touch (GameObject thing) {
		// Needs an active AstroBird: Find returns null when there is none, and the GetComponent
		// calls below would then throw.
		GameObject bird = GameObject.Find ("AstroBird");
		// The object gets the bird's collider first, then the bird and each of its children get
		// the object's collider.
		thing.SendMessage ("OnTriggerEnter2D", bird.GetComponent<Collider2D> ());
		bird.SendMessage ("OnTriggerEnter2D", thing.GetComponent<Collider2D> ());
		foreach (Transform child in bird.transform)
			child.gameObject.SendMessage ("OnTriggerEnter2D", thing.GetComponent<Collider2D> ());
	}

	// Touches, once, each active object the bird has come within a unit of
	public static void Reach () {
		GameObject bird = GameObject.Find ("AstroBird");
		// The array copy lets the loop remove touched objects from the list as it goes.
		foreach (GameObject thing in reachable.ToArray ())
			if (bird && thing.activeInHierarchy && Math.Abs (thing.transform.position.x - bird.transform.position.x) < 1 && Math.Abs (thing.transform.position.y - bird.transform.position.y) < 1) {
				// Removed before Touch, so an object is touched once even while the bird stays
				// within reach over later frames.
				reachable.Remove (thing);
				Touch (thing);
			}
	}

	// Clicks the centre of the button last drawn with this text or texture
	public static void Click (string text) {
		// Last throws when no such button was drawn in the last frame; with repeated text the
		// latest draw wins.
		Rect button = GUI.drawn.Last (d => d.kind == "Button" && d.text == text).rect;
		// The next Frame's input pass takes this click: a button at (10, 20, 60, 40) is clicked at
		// (40, 40).
		GUI.click = new Vector2 (button.x + button.width / 2, button.y + button.height / 2);
	}

	public static void Print (string title) {
		Console.WriteLine (title);
		foreach (var d in GUI.drawn)
			Console.WriteLine ("  " + d.kind + " " + d.text + " " + d.rect);
	}
}
