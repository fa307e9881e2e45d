using UnityEngine;

/// <summary>
/// Kept alive across scenes. Plays the menu track, or the game track while PlayingGameMusic is set,
/// through this object's AudioSource.
/// </summary>
public class MenuMusic : MonoBehaviour {

	public AudioClip menuTrack;
	public AudioClip gameTrack;

	public bool PlayingGameMusic;

	void Awake () {
		DontDestroyOnLoad (gameObject); //Keeps the music playing between scenes
	}

	// Changes track when the flag no longer matches the one playing
	void Update () {
		AudioClip track = PlayingGameMusic ? gameTrack : menuTrack;
		if (audio.clip != track) {
			audio.clip = track;
			audio.Play ();
		}
	}
}
