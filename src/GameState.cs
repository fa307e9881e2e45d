using UnityEngine;

/// <summary>
/// Awake and Update also run in the editor, so the object lookups below need those objects in the
/// scene there too.
/// </summary>
[ExecuteInEditMode]
public class GameState : MonoBehaviour {

	
	GameObject[] Baby;


	public int TotalBabies;
	public int BabyCount;
	public static int TotalLives;
	private int InitialLives = 3;
	public int ExtraLives;
	public int LifeCounter;
	private int LifeUp = 5;

	PlayerMovement playerMovement;

	public static int ScoreCount;
	public int babyScore = 100;
	public int scoreMultiplier = 1;
	bool multiply = true;
	public bool Perfect;
	public bool hazardHit;

	SpriteRenderer tapStart;
	public bool GameStart;

	public int pbid;
	public bool PBCheck;
	public float PBTimer;
	public float PBDuration = 7.0f;

	public int cfid;
	public bool CoffeeCheck;
	public float CoffeeTimer;
	public float CoffeeDuration = 7.0f;



	void Awake () {
		ScoreCount = 0;
		Perfect = false;
		TotalLives = InitialLives + ExtraLives;

		Baby = GameObject.FindGameObjectsWithTag("Baby"); //This is used to initialize the number of babies in the scene
		TotalBabies = Baby.Length; //Recounts TotalBabies every time the game restarts in case more babies were added in the unity editor
		playerMovement = GameObject.Find("AstroBird").GetComponent<PlayerMovement> ();
		tapStart = GameObject.Find("TapStart").GetComponent<SpriteRenderer>();

	}




	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		playerMovement.speed = 0.0f;
		LoadingScreen.loadingScreen = false;

	}
	
	// Update is called once per frame
	void Update () {

		// TotalLives is rebuilt every frame from its parts. A value written to it elsewhere lasts
		// at most until the next frame.
		TotalLives = InitialLives + ExtraLives;

		//motion of the game until tap/any keyboard key is pressed
		if (Input.anyKey) {
			if (TotalLives >= 0) {
				if (!AstroWinParticles.Won) {
					if (!GameStart) {
						GameStart = true;
						playerMovement.speed = playerMovement.basespeed;
						tapStart.enabled = false;

					}
				}
			}
		}





		// Each 5 pickups counted in LifeCounter grant one life. Subtracting, rather than zeroing,
		// keeps any surplus.
		if (LifeCounter >= LifeUp)         {
			ExtraLives++;
			LifeCounter-=LifeUp;
		}

		if (PBCheck) {
			if (PBTimer > 0) {
				PBTimer -= Time.deltaTime;
			}
		}

		if (CoffeeCheck) {
			if (CoffeeTimer > 0) {
				CoffeeTimer -= Time.deltaTime;
			}
		}

		// Speed returns to basespeed only once both timers are at or below zero. Each timer counts
		// down only while its flag is set.
		if (CoffeeTimer <= 0.0f && PBTimer <= 0.0f) {
			if (GameStart) {
				playerMovement.speed = playerMovement.basespeed;
			}
		}

		// Recomputed every frame. One hazard hit, or any uncollected pickup, keeps Perfect false.
		if (!hazardHit && BabyCount >= TotalBabies) {
			Perfect = true;
		}
		else {
			Perfect = false; 		
		}

		if (AstroWinParticles.Won && Perfect) {
			// The multiply flag applies the ×4 only once, for example 5000 to 20000.
			if (multiply) {
				ScoreCount*=4;
				multiply = false;
			}
		}

	

	}
}
