using UnityEngine;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Kept alive across scenes. AstroDeathParticles finds it by the object name "AdManager" and raises
/// DeathCount on each death.
/// </summary>
public class Ads : MonoBehaviour {
	
	/// <summary>
	/// HideInInspector applies only to the next field, ShowAd. AdIsDisplayed stays visible in the
	/// Inspector.
	/// </summary>
	[HideInInspector]

	public bool ShowAd;
	public bool AdIsDisplayed;

	/// <summary>
	/// The Rect values are fractions of the screen. On a 1080-wide screen, x = 0.9 puts the button
	/// at 972 pixels.
	/// </summary>
	public Rect AdExitButtonCTRL; //The dimentions of the button which exits the ad when pressed
	public Texture ExitAd; //Just the close button

	private BannerView bannerView;
	private InterstitialAd interstitial;

	public int DeathCount;

	[HideInInspector]
	public int DeathReset;

	//Called as soon as object is created in a scene
	void Awake ()
	{
		DontDestroyOnLoad (gameObject); //Keeps the script running between scenes
	}

	//Called right after Awake()
	void Start()
	{
		// The banner is requested once at startup and hidden straight away. It stays off screen
		// until ShowAd is set.
		RequestBanner ();
		bannerView.Hide ();
	}

	//Updated every frame
	void Update ()
	{
		if (ShowAd) //Set once enough deaths have occurred
		{
			bannerView.Show(); //Shows the ad

			ShowAd = false; //Shows ad only one time
			AdIsDisplayed = true; //Marks the ad as on screen so its close button is drawn
		}

		// This runs after the ShowAd block, so the banner appears on the frame after the third
		// death.
		if (DeathCount > 2) //Right now, after 3 deaths, an ad will appear, can be changed
		{
			// DeathReset must stay below 3. Otherwise ShowAd is set again on every frame.
			DeathCount = DeathReset; //Resets the death count

			ShowAd = true; //Shows the ad only one time
		}
	}

	//Draws the Graphical User Interface, which in this case is the close button for the ad after it appears
	void OnGUI ()
	{
		// A lower depth draws in front, so this close button sits over other OnGUI content.
		GUI.depth = -10;

		if (AdIsDisplayed) //If the ad is on the screen
		{
			// Height is scaled by Screen.width, not Screen.height. With equal width and height
			// fractions the button stays square on any aspect ratio.
			if (GUI.Button (new Rect /*Exit Button*/(Screen.width*AdExitButtonCTRL.x, Screen.height*AdExitButtonCTRL.y, Screen.width*AdExitButtonCTRL.width, Screen.width*AdExitButtonCTRL.height), ExitAd)) //A button for the ad to close
			{
				bannerView.Hide();
				AdIsDisplayed = false; //Ad no longer displayed
			}
		}
	} 

	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

		// Create a smart banner at the top of the screen.
		bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Top);

		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;

		// Load a banner ad. SmartBanner is an intelligent banner that reconfigures to deliver consistent ad sizes
		bannerView.LoadAd (createAdRequest ());

	}

	private void RequestInterstitial()
	{
		string adUnitId = "INSERT_ANDROID_INTERSTITIAL_AD_UNIT_ID_HERE";

		// Create an interstitial.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd (createAdRequest ());
	}

	/// <summary>
	/// Every banner and interstitial load uses this same request, including its test devices,
	/// keyword and targeting values.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder ()
						 .AddTestDevice (AdRequest.TestDeviceSimulator)
						 .AddTestDevice ("TEST_DEVICE_ID_1")
						 .AddTestDevice ("TEST_DEVICE_ID_2")
						 .AddKeyword ("game")
						 .SetGender (Gender.Male)
						 .SetBirthday (new DateTime (1985, 1, 1))
						 .TagForChildDirectedTreatment (false)
						 .AddExtra ("color_bg", "9B30FF")
						 .Build ();
	}

	/// <summary>
	/// If the interstitial has not loaded, this only logs. It does not retry or request another.
	/// </summary>
	private void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print("Interstitial is not ready yet.");
		}
	}

	#region Banner callback handlers

	/// <summary>
	/// The banner handlers below only log. Nothing in the game reacts to ad events.
	/// </summary>
	public void HandleAdLoaded (object sender, EventArgs args)
	{
		print ("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "
		             + args.Message);
	}

	public void HandleAdOpened (object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	void HandleAdClosing (object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}

	public void HandleAdClosed (object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication (object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	#endregion

	#region Interstitial callback handlers

	public void HandleInterstitialLoaded (object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		             + args.Message);
	}

	public void HandleInterstitialOpened (object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing (object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed (object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication (object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}

	#endregion
}
