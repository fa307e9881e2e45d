// The start: the shortest host for the game's scripts on the engine stand-in. It opens the level
// select, plays level 1 from the tap to its win screen, and prints what the screen shows.
using System;
using System.Linq;
using UnityEngine;

Scenes.Start ();
Application.LoadLevel ("AstroBird_Menu");
Engine.Frame (Scenes.step);
Engine.Frame (Scenes.step);
Scenes.Print ("Level select:");

Scenes.Click ("1");
Engine.Frame (Scenes.step);
Console.WriteLine ("Loading image shown: " + GUI.drawn.Any (d => d.text == "LoadingImage"));
Engine.Frame (Scenes.step);

Input.anyKey = true;
Engine.Frame (Scenes.step);
Input.anyKey = false;
for (int i = 1; i < 2000 && !(AstroWinParticles.Won && AstroWinParticles.WinTimer <= 0); i++) {
	Engine.Frame (Scenes.step);
	Scenes.Reach ();
	if (i % 100 == 0)
		Console.WriteLine ("HUD: " + string.Join (" ", GUI.drawn.Where (d => d.kind == "TextField").Select (d => d.text.Trim ())));
}
Engine.Frame (Scenes.step); //the win shows the ad from the next frame
Scenes.Print ("Win screen:");
Console.WriteLine ("Sounds: " + string.Join (", ", AudioSource.played));
Console.WriteLine ("Best score saved for level 1: " + PlayerPrefs.GetInt ("HighScore_001"));
