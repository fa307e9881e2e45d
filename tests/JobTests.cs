/*
 * Drives the game scene by scene through the test host and checks each player-facing job end to
 * end: the menu, music, loading image, flight, pickups, hazards, obstacles, the altitude meter,
 * death, winning, saved bests and the ad banner. Each test builds its own state with Load or Play,
 * advances time with Frames or Seconds, and then reads what was drawn, played, logged or stored in
 * PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of ../shared/jobs.md, in its order
public class JobTests : Host {

	[Fact]
	public void LevelSelectShowsBestsAndStartsALevel () {
		// The bests are seeded before the menu loads, so the level list must read them when it is
		// first drawn.
		PlayerPrefs.SetInt ("HighScore_003", 4200);
		PlayerPrefs.SetInt ("BabyScore_003", 12);
		PlayerPrefs.SetInt ("PerfectScore_003", 1);
		Load ("AstroBird_Menu");
		Assert.True (Drawn (" 4200") && Drawn (" 12"));
		// The counts assume ten level entries. Level 3 gets the only perfect badge and the other
		// nine get imperfect ones. Those nine also show zero for both score and babies, which
		// gives 9 × 2 = 18 zero fields.
		Assert.Equal (18, GUI.drawn.Count (d => d.text == " 0"));
		Assert.Equal (1, GUI.drawn.Count (d => d.text == "PerfectBadge"));
		Assert.Equal (9, GUI.drawn.Count (d => d.text == "ImperfectBadge"));
		Click ("3");
		Assert.Equal ("AstroBird_Level003", Scenes.order[Application.loadedLevel]);
		Assert.True (LoadingScreen.loadingScreen);
		Assert.True (Get<MenuMusic> ("MenuMusic").PlayingGameMusic);
		Assert.Contains ("Click", AudioSource.played);
	}

	[Fact]
	public void MusicSwitchesToTheGameAndBackOnQuit () {
		Load ("AstroBird_Menu");
		MenuMusic music = Get<MenuMusic> ("MenuMusic");
		Click ("1");
		Frames (1);
		// The music object found after the level load must be the same instance as the one in the
		// menu, so it survives the scene change instead of being rebuilt.
		Assert.Same (music, Get<MenuMusic> ("MenuMusic"));
		Die ();
		Seconds (2.75f);
		Click ("Quit");
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
		// Null entries are filtered out before the track names are matched, and the menu track
		// must come back once Quit returns to scene 0.
		Assert.Equal (new[] {"MenuTrack", "GameTrack", "MenuTrack"}, AudioSource.played.Where (p => p != null && p.EndsWith ("Track")));
	}

	[Fact]
	public void LoadingImageCoversTheScreenUntilTheLevelStarts () {
		Load ("AstroBird_Menu");
		Assert.False (Drawn ("LoadingImage"));
		Click ("1");
		// The loading image is checked right after the click, with no frame run, and must be gone
		// one frame later.
		Assert.True (Drawn ("LoadingImage"));
		Frames (1);
		Assert.False (Drawn ("LoadingImage"));
	}

	[Fact]
	public void LevelWaitsForTheTap () {
		Load ("AstroBird_Level001");
		Transform bird = GameObject.Find ("AstroBird").transform;
		Frames (10);
		// Ten frames pass without input and the bird must not have moved from zero.
		Assert.Equal (0f, bird.position.y);
		Assert.True (Drawn ("x3"));
		Assert.True (Get<SpriteRenderer> ("TapStart").enabled);
		Input.anyKey = true;
		Frames (2);
		Assert.False (Get<SpriteRenderer> ("TapStart").enabled);
		// The test expects one step of fall over two frames: BirdFallsAndSteers shows a fall of 4
		// × Scenes.step per frame, so the frame that reads the tap does not move the bird.
		Assert.Equal (-4 * Scenes.step, bird.position.y, 4);
	}

	[Fact]
	public void BirdFallsAndSteers () {
		Play ();
		Transform bird = GameObject.Find ("AstroBird").transform;
		Animator animator = bird.GetComponent<Animator> ();
		float y = bird.position.y;
		Input.axes["Horizontal"] = 1;
		Frames (1);
		Assert.Equal (y - 4 * Scenes.step, bird.position.y, 4);
		// Full right input moves the bird sideways twice as far as it falls in one frame.
		Assert.Equal (2 * 4 * Scenes.step, bird.position.x, 4);
		Assert.Equal (0, animator.GetInteger ("Direction"));
		Input.axes["Horizontal"] = 0;
		Input.acceleration = new Vector3 (-0.5f, 0, 0);
		Frames (1);
		// The figure 0.16 is the previous x, 2 × 4 × Scenes.step, which holds only when
		// Scenes.step is 0.02. A tilt of -0.5 is then added once, and the bird faces the other
		// way.
		Assert.Equal (0.16f - 0.5f, bird.position.x, 4);
		Assert.Equal (1, animator.GetInteger ("Direction"));
		Input.acceleration = new Vector3 ();
		GameObject.Find ("Main Camera").transform.position = new Vector3 (3, 0, 0);
		Scenes.Touch (GameObject.Find ("FinishColliderAstro"));
		Frames (1);
		// Touching the finish resets both the camera and the bird to x = 0 and switches the
		// animator to Direction 3.
		Assert.Equal (0f, GameObject.Find ("Main Camera").transform.position.x);
		Assert.Equal (0f, bird.position.x);
		Assert.Equal (3, animator.GetInteger ("Direction"));
	}

	[Fact]
	public void BabyPickupScoresByMultiplierAndLives () {
		Play ();
		GameObject[] babies = Babies ();
		Scenes.Touch (babies[0]);
		Assert.False (babies[0].activeInHierarchy);
		// The figures fit 100 × multiplier × lives, with three lives shown as x3. The first pickup
		// gives 100 × 1 × 3 = 300, and the second gives 100 × 2 × 3 = 600.
		Assert.Equal (300, GameState.ScoreCount);
		Assert.Equal (10, Get<ParticleSystem> ("ComboParticles").particleCount);
		Assert.Contains ("Combo1", AudioSource.played);
		Scenes.Touch (babies[1]);
		Assert.Equal (300 + 600, GameState.ScoreCount);
		Assert.Contains ("Combo2", AudioSource.played);
		Assert.Equal (2, Get<GameState> ("GameState").BabyCount);
	}

	[Fact]
	public void CoffeeSpeedsUpForSevenSeconds () {
		Play ();
		PlayerMovement player = Get<PlayerMovement> ("AstroBird");
		GameObject coffee = GameObject.Find ("PowerUp_Coffee");
		Scenes.Touch (coffee);
		Frames (1);
		Assert.Equal (player.fastspeed, player.speed);
		Assert.False (coffee.GetComponent<SpriteRenderer> ().enabled);
		Assert.Contains ("Coffee", AudioSource.played);
		Assert.True (Get<ParticleSystem> ("CoffeeTrail").enableEmission);
		Assert.False (Get<ParticleSystem> ("StarsParticlesLg").enableEmission);
		// The boost must still be active at 6.9 s and must have ended by 7.1 s. The star particles
		// come back and the coffee trail stops at that point.
		Seconds (6.9f);
		Assert.Equal (player.fastspeed, player.speed);
		Seconds (0.2f);
		Assert.Equal (player.basespeed, player.speed);
		Assert.False (coffee.activeInHierarchy);
		Assert.False (Get<GameState> ("GameState").CoffeeCheck);
		Assert.True (Get<ParticleSystem> ("StarsParticlesLg").enableEmission);
		Assert.False (Get<ParticleSystem> ("CoffeeTrail").enableEmission);
	}

	[Fact]
	public void HazardCostsALifeAndExplodes () {
		Play ();
		GameObject hazard = GameObject.Find ("Hazard");
		Scenes.Touch (Babies ()[0]);
		Frames (1);
		// The warning sound must not play while the hazard is far away. After the hazard is moved
		// to (2, -3), it must play exactly once over five frames.
		Assert.DoesNotContain ("HazardNear", AudioSource.played);
		hazard.transform.position = new Vector3 (2, -3, 0);
		Frames (5);
		Assert.Single (AudioSource.played, "HazardNear");
		Scenes.Touch (hazard);
		Frames (1);
		GameState state = Get<GameState> ("GameState");
		Assert.Equal (2, GameState.TotalLives);
		Assert.True (state.hazardHit);
		Assert.Equal (0, state.LifeCounter);
		// A hit takes one of three lives and also resets both the life counter and the multiplier
		// that the earlier pickup had raised.
		Assert.Equal (1, state.scoreMultiplier);
		Assert.Contains ("LoseALife", AudioSource.played);
		Assert.Contains ("Explosion", AudioSource.played);
		Assert.Equal (1, hazard.GetComponent<Animator> ().GetInteger ("State"));
		Assert.Equal (1000, hazard.GetComponent<ParticleSystem> ().particleCount);
		// The hazard stays active through its explosion and is gone by 0.75 s.
		Seconds (0.75f);
		Assert.False (hazard.activeInHierarchy);
	}

	[Fact]
	public void ObstacleWaitsForTheBirdAndShowsNearIt () {
		Play ();
		Transform obstacle = GameObject.Find ("Obstacle").transform;
		Transform bird = GameObject.Find ("AstroBird").transform;
		Frames (10);
		// Until the bird comes near, the obstacle keeps its place at x = 3 and stays hidden.
		Assert.Equal (3f, obstacle.position.x);
		Assert.False (obstacle.GetComponent<SpriteRenderer> ().enabled);
		bird.position = new Vector3 (0, -26, 0);
		Frames (10);
		Assert.True (obstacle.position.x > 3f);
		Assert.True (obstacle.GetComponent<SpriteRenderer> ().enabled);
		bird.position = new Vector3 (0, -46, 0);
		Frames (1);
		// Once the bird drops to -46, past the obstacle, the obstacle is hidden again.
		Assert.False (obstacle.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void AltitudeMeterMeasuresFromTheHud () {
		// The level is loaded directly and given one frame, so positions can be set before
		// anything is tapped.
		Application.LoadLevel ("AstroBird_Level001");
		Frames (1);
		GameObject.Find ("HUD").transform.position = new Vector3 (0, 10, 0);
		GameObject.Find ("FinishColliderAstro").transform.position = new Vector3 (0, -90, 0);
		GameObject.Find ("AstroBird").transform.position = new Vector3 (0, -40, 0);
		Frames (1);
		// Progress is measured down from the HUD: (10 − (−40)) / (10 − (−90)) = 50 / 100 = 0.5.
		Assert.Equal (0.5f, AltitudeMeter.astroprogress, 4);
		// With an 800-pixel height, the marker's y is 80 − 60 + 240 = 260.
		Assert.Equal (800 * 0.1f - 800 * 0.6f / 8 + 800 * 0.6f * 0.5f, GUI.drawn.Single (d => d.text == "AltitudeBird").rect.y, 2);
		Assert.True (Drawn ("Score:") && Drawn (" 0") && Drawn ("x3"));
		Input.anyKey = true;
		Seconds (2.9f);
		// After the tap, progress stays at 0.5 through 2.9 s and exceeds 0.6 by 3.1 s.
		Assert.Equal (0.5f, AltitudeMeter.astroprogress, 4);
		Seconds (0.2f);
		Assert.True (AltitudeMeter.astroprogress > 0.6f);
		// A meter started before the finish still reads the finish's height
		GameObject.Find ("FinishColliderAstro").SetActive (false);
		AltitudeMeter meter = new GameObject ("Meter").AddComponent<AltitudeMeter> ();
		Scenes.Put ("FinishColliderAstro", "Finish", 0, -90).AddComponent<AltitudeMeter_Getpos> ();
		Frames (1);
		// The new meter starts while the finish is inactive, yet its length still comes from a
		// finish made afterwards: 10 − (−90) = 100.
		Assert.Equal (100f, meter.levellength);
	}

	[Fact]
	public void DeathEndsInTheGameOverScreen () {
		Play ();
		GameObject death = GameObject.Find ("DeathParticles");
		Die ();
		Assert.Null (GameObject.Find ("AstroBird"));
		// The death particles are detached before the bird is removed, so they can keep playing.
		Assert.Null (death.transform.parent);
		Assert.Equal (1000, death.GetComponent<ParticleSystem> ().particleCount);
		Assert.False (Get<ParticleSystem> ("StarsParticlesSm").enableEmission);
		Frames (10);
		Assert.Single (AudioSource.played, "DeathPop");
		Assert.Equal (1, Get<Ads> ("AdManager").DeathCount);
		Assert.False (Drawn ("GameOverScreen"));
		// The game over screen appears only after 2.75 s, and Replay reloads scene 1 with a new
		// bird.
		Seconds (2.75f);
		Assert.True (Drawn ("GameOverScreen"));
		Click ("Replay");
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
		Assert.NotNull (GameObject.Find ("AstroBird"));
	}

	[Fact]
	public void WinIsPerfectOnceAndLeadsToTheNextLevel () {
		Play ();
		int score = Win ();
		Assert.True (AstroWinParticles.Won);
		Assert.Equal (3, Get<ParticleSystem> ("WinParticles").particleCount);
		Frames (10);
		// A perfect run multiplies the score that Win returns by four.
		Assert.Equal (score * 4, GameState.ScoreCount);
		Assert.False (Drawn ("WinScreen"));
		Seconds (2.75f);
		Assert.True (Drawn ("WinScreen") && Drawn ("Star"));
		Frames (5);
		// The banner line must appear exactly once in the output, even after five more frames on
		// the win screen.
		Assert.Single (output.ToString ().Split ('\n'), "banner shown");
		Click ("NextLevel");
		Assert.Equal ("AstroBird_Level002", Scenes.order[Application.loadedLevel]);
	}

	[Fact]
	public void WinSavesTheBests () {
		Play ();
		Win ();
		Seconds (3);
		Assert.Equal (GameState.ScoreCount, PlayerPrefs.GetInt ("HighScore_001"));
		// All six babies count, and the screen shows them out of 30.
		Assert.Equal (6, PlayerPrefs.GetInt ("BabyScore_001"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PerfectScore_001"));
		Assert.True (Drawn (" " + GameState.ScoreCount) && Drawn (" 6/30"));
	}

	[Fact]
	public void BannerHidesAtStartAndShowsAfterThreeDeaths () {
		Play ();
		Assert.Contains ("HandleAdLoaded event received.", output.ToString ());
		Assert.EndsWith ("banner hidden", output.ToString ().Trim ());
		// Each pass checks that the banner has not yet been shown, then dies and restarts. The
		// third death is the one that should bring it up.
		for (int death = 1; death <= 3; death++) {
			Assert.DoesNotContain ("banner shown", output.ToString ());
			Die ();
			Play ();
		}
		Assert.Contains ("banner shown", output.ToString ());
		Click ("ExitAd");
		Assert.EndsWith ("banner hidden", output.ToString ().Trim ());
		// Closing the ad hides the banner and clears the displayed flag.
		Assert.False (Get<Ads> ("AdManager").AdIsDisplayed);
	}
}
