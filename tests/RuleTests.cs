/*
 * Pins down the rules under the jobs: which menu buttons set the loading and music flags, the
 * multiplier cap, extra lives from pickups, single-hit hazards, the different hazard kinds,
 * obstacles that wait for the bird, losing the perfect bonus, power-ups that cancel each other,
 * the countdown format and saving only the bests that were beaten.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The rules and branches the jobs rest on
public class RuleTests : Host {

	[Fact]
	public void BackLeavesTheFlagsAndCreditsSetsThem () {
		Load ("AstroBird_Menu");
		// Back stays in scene 0 and must leave both flags false, while Credits sets both of them.
		Click ("Back");
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
		Assert.False (LoadingScreen.loadingScreen);
		Assert.False (Get<MenuMusic> ("MenuMusic").PlayingGameMusic);
		Click ("Credits");
		Assert.Equal ("AstroBird_LevelCredits", Scenes.order[Application.loadedLevel]);
		Assert.True (LoadingScreen.loadingScreen);
		Assert.True (Get<MenuMusic> ("MenuMusic").PlayingGameMusic);
	}

	[Fact]
	public void NoStartAfterAWin () {
		Load ("AstroBird_Level001");
		Scenes.Touch (GameObject.Find ("FinishColliderAstro"));
		Input.anyKey = true;
		// The finish was touched before the tap, so the tap must not start the game and the prompt
		// stays shown.
		Frames (5);
		Assert.False (Get<GameState> ("GameState").GameStart);
		Assert.True (Get<SpriteRenderer> ("TapStart").enabled);
	}

	[Fact]
	public void MultiplierCapsAtFiveAndAHazardResetsIt () {
		Play ();
		GameState state = Get<GameState> ("GameState");
		foreach (GameObject baby in Babies ()) {
			Scenes.Touch (baby);
			Frames (1);
		}
		Assert.Equal (5, state.scoreMultiplier);
		// Six pickups play Combo1 to Combo4 and then Combo5 twice, because the multiplier stops at
		// 5.
		Assert.Equal (2, AudioSource.played.Count (p => p == "Combo5"));
		Scenes.Touch (GameObject.Find ("Hazard"));
		Assert.Equal (1, state.scoreMultiplier);
		Assert.Equal (0, state.LifeCounter);
	}

	[Fact]
	public void FivePickupsGiveALifeAndKeepTheSurplus () {
		Play ();
		GameObject[] babies = Babies ();
		for (int i = 0; i < 4; i++) {
			Scenes.Touch (babies[i]);
			Frames (1);
		}
		// Four pickups give no extra life yet.
		Assert.Equal (0, Get<GameState> ("GameState").ExtraLives);
		Scenes.Touch (babies[4]);
		Scenes.Touch (babies[5]);
		Frames (2);
		// The fifth pickup grants the life, and the sixth is kept as the new counter of 1. Lives
		// then show x4.
		Assert.Equal (1, Get<GameState> ("GameState").LifeCounter);
		Assert.True (Drawn ("x4"));
	}

	[Fact]
	public void AHazardTakesOneLifeHoweverOftenItIsTouched () {
		Play ();
		GameObject hazard = GameObject.Find ("Hazard");
		Scenes.Touch (hazard);
		// Two touches before a frame runs must still play the life-loss sound only once.
		Scenes.Touch (hazard);
		Frames (1);
		Assert.Equal (2, GameState.TotalLives);
		Assert.Single (AudioSource.played, "LoseALife");
	}

	[Fact]
	public void OtherHazardsVanishOrTakeNoLife () {
		Play ();
		GameObject credits = Scenes.Put ("CreditsRock", "Untagged", 5, 0);
		credits.AddComponent<Hazard_Credits> ();
		GameObject emitter = Scenes.Put ("Emitter", "Untagged", 5, 0);
		emitter.AddComponent<ParticleSystem> ();
		emitter.AddComponent<Hazard_Emitter> ();
		GameObject comet = Scenes.Put ("Comet", "Untagged", 5, 0);
		comet.AddComponent<HazardSprite_Comet> ();
		GameObject thunder = Scenes.Put ("Thunder", "Untagged", 5, 0);
		thunder.AddComponent<Animator> ();
		thunder.AddComponent<HazardSprite_Thunder> ();
		// The thunder animator is sampled 40 times at 0.5 s intervals, and it must take more than
		// one state over the 20 s.
		int[] states = Enumerable.Range (0, 40).Select (i => { Seconds (0.5f); return thunder.GetComponent<Animator> ().GetInteger ("State"); }).ToArray ();
		Assert.True (states.Distinct ().Count () > 1);
		Scenes.Touch (credits);
		Frames (1);
		// The credits hazard marks a hit but leaves all three lives.
		Assert.Equal (3, GameState.TotalLives);
		Assert.True (Get<GameState> ("GameState").hazardHit);
		Scenes.Touch (emitter);
		Scenes.Touch (comet);
		Scenes.Touch (thunder);
		Frames (1);
		// Emitter, comet and thunder are all touched before one frame, and together they cost a
		// single life.
		Assert.Equal (2, GameState.TotalLives);
		Assert.False (emitter.GetComponent<ParticleSystem> ().enableEmission);
		Assert.False (comet.activeInHierarchy || thunder.activeInHierarchy);
	}

	[Fact]
	public void ObstaclesMoveAsNamedOnceTheBirdIsNear () {
		Load ("AstroBird_Level001");
		Transform left = Obstacle<Move_Left> (), right = Obstacle<Move_Right> (), up = Obstacle<Move_Up> ();
		Transform arcLeft = Obstacle<Move_ArcLeft> (), arcRight = Obstacle<Move_ArcRight> ();
		Transform oscV = Obstacle<Move_OscV> (), rotate = Obstacle<Move_Rotate> ();
		Frames (10);
		// For ten frames, while the bird is far away, every moving obstacle stays at its placed
		// (5, -15).
		Assert.All (new[] {left, right, up, arcLeft, arcRight, oscV}, t => Assert.Equal ((5f, -15f), (t.position.x, t.position.y)));
		Assert.Equal (0f, rotate.right.y);
		// Moving the bird to -6 brings it near, and each obstacle must then have moved in the
		// direction its type names.
		GameObject.Find ("AstroBird").transform.position = new Vector3 (0, -6, 0);
		Frames (10);
		Assert.True (left.position.x < 5 && right.position.x > 5 && up.position.y > -15 && oscV.position.y > -15);
		Assert.True (arcLeft.position.x < 5 && arcLeft.position.y < -15 && arcRight.position.x > 5 && arcRight.position.y < -15);
		Assert.True (rotate.right.y > 0);
	}

	/// <summary>
	/// Places an obstacle named after the component type T at (5, -15) and attaches a new T to it.
	/// </summary>
	static Transform Obstacle<T> () where T : Component, new () {
		GameObject obstacle = Scenes.Put (typeof (T).Name, "Untagged", 5, -15);
		obstacle.AddComponent<T> ();
		return obstacle.transform;
	}

	[Fact]
	public void OneHazardHitOrOneMissedBabyLosesThePerfectBonus () {
		Play ();
		Scenes.Touch (GameObject.Find ("Hazard"));
		// After a hazard hit, the final score equals the raw score from Win, with no ×4 bonus.
		Assert.Equal (Win (), GameState.ScoreCount);
		Play ();
		// The second run, Win (5), must also end without the bonus, and the perfect flag stays 0
		// once the bests are saved.
		Assert.Equal (Win (5), GameState.ScoreCount);
		Frames (5);
		Assert.Equal (0, PlayerPrefs.GetInt ("PerfectScore_001"));
	}

	[Fact]
	public void PowerUpsCancelEachOther () {
		Play ();
		GameObject butter = Scenes.Pickup ("PowerUp_PB", 5, 0);
		butter.AddComponent<PowerUp_PB> ();
		Frames (1);
		PlayerMovement player = Get<PlayerMovement> ("AstroBird");
		GameState state = Get<GameState> ("GameState");
		Scenes.Touch (GameObject.Find ("PowerUp_Coffee"));
		Frames (1);
		// Taking butter while coffee is active must end the coffee boost and its trail and switch
		// to slow speed.
		Scenes.Touch (butter);
		Frames (10);
		Assert.False (state.CoffeeCheck);
		Assert.False (Get<ParticleSystem> ("CoffeeTrail").enableEmission);
		Assert.True (Get<ParticleSystem> ("PBTrail").enableEmission);
		Assert.Equal (player.slowspeed, player.speed);
		Seconds (7);
		Assert.Equal (player.basespeed, player.speed);
		Assert.False (state.PBCheck);
		butter = Scenes.Pickup ("PowerUp_PB", 5, 0);
		butter.AddComponent<PowerUp_PB> ();
		GameObject coffee = Scenes.Pickup ("PowerUp_Coffee", 5, 0);
		coffee.AddComponent<PowerUp_Coffee> ();
		Frames (1);
		Scenes.Touch (butter);
		Frames (1);
		Scenes.Touch (coffee);
		Frames (10);
		// In the reverse order, coffee taken after butter wins and gives fast speed.
		Assert.Equal (player.fastspeed, player.speed);
	}

	[Fact]
	public void CountdownShowsTenthsBelowOneSecond () {
		Play ();
		Scenes.Touch (GameObject.Find ("PowerUp_Coffee"));
		Frames (1);
		Assert.True (Drawn (" 7"));
		Seconds (6.5f);
		// With 0.5 s left of the 7 s boost, the first text field must show " 0." followed by one
		// digit.
		Assert.Matches (new Regex (@"^ 0\.\d$"), GUI.drawn.First (d => d.kind == "TextField").text);
	}

	[Fact]
	public void GameOverSavesOnlyWhatIsBeaten () {
		PlayerPrefs.SetInt ("HighScore_001", 99999);
		Play ();
		Scenes.Touch (Babies ()[0]);
		Die ();
		Seconds (3);
		// A stored 99999 is not overwritten, but the first baby best of 1 is saved. The screen
		// shows the kept best and this run's 300.
		Assert.Equal (99999, PlayerPrefs.GetInt ("HighScore_001"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BabyScore_001"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PerfectScore_001"));
		Assert.True (Drawn (" 99999") && Drawn (" 300"));
	}
}
