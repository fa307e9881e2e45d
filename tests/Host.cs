using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the game's scripts as the start does: its kept objects and scenes, frames at its step
public class Host {
	protected StringWriter output = new StringWriter ();

	public Host () {
		Engine.Reset ();
		File.Delete ("PlayerPrefs.txt");
		Console.SetOut (output);
		Scenes.Start ();
	}

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame (Scenes.step);
	}

	protected static void Seconds (float seconds) {
		Frames ((int)Math.Ceiling (seconds / Scenes.step));
	}

	// Built at the end of the first frame, started in the second
	protected static void Load (string scene) {
		Application.LoadLevel (scene);
		Frames (2);
	}

	protected static void Play () {
		Load ("AstroBird_Level001");
		Input.anyKey = true;
		Frames (1);
		Input.anyKey = false;
	}

	protected static void Click (string text) {
		Scenes.Click (text);
		Frames (1);
	}

	protected static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static bool Drawn (string text) {
		return GUI.drawn.Any (d => d.text == text);
	}

	protected static GameObject[] Babies () {
		return GameObject.FindGameObjectsWithTag ("Baby");
	}

	// Three rocks hit, one life each
	protected static void Die () {
		for (int i = 0; i < 3; i++) {
			GameObject rock = Scenes.Put ("Rock", "Untagged", 5, 0);
			rock.AddComponent<Hazard> ();
			Scenes.Touch (rock);
		}
		Frames (2);
	}

	// Picks up that many babies, then reaches the finish; gives the score before the finish
	protected static int Win (int babies = 6) {
		foreach (GameObject baby in Babies ().Take (babies)) {
			Scenes.Touch (baby);
			Frames (1);
		}
		int score = GameState.ScoreCount;
		Scenes.Touch (GameObject.Find ("FinishColliderAstro"));
		Frames (1);
		return score;
	}
}
