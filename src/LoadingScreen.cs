using UnityEngine;

/// <summary>
/// Kept alive across scenes. Covers the screen with the loading image while loadingScreen is set;
/// the loaded level's GameState clears it.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	public static bool loadingScreen;

	public Texture loadingImage;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	void OnGUI () {
		if (loadingScreen) {
			GUI.depth = -20; //In front of every menu
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), loadingImage);
		}
	}
}
