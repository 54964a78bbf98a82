using System;
using UnityEngine;

/// <summary>
/// Plays the host's part: builds the main menu in code, hovers and clicks its start button, then,
/// back at the menu, its exit button, and prints what the game did.
/// </summary>
class Program {

	static GameObject Button(string name) {
		GameObject button = new GameObject(name);
		button.SetActive(false);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<Collider>();
		return button;
	}

	static GameObject[] BuildMainMenu() {
		Application.LoadLevel("mainMenu");
		GameObject start = Button("start button");
		start.AddComponent<startGameButton>().theLevel = "level1";
		GameObject exit = Button("exit button");
		exit.AddComponent<exitGameButton>();
		start.SetActive(true);
		exit.SetActive(true);
		return new GameObject[] { start, exit };
	}

	static void Click(GameObject button) {
		Host.underPointer = button;
		Host.Step(0.02f);
		Console.WriteLine("Hovering the " + button.name + ": cyan " + (button.GetComponent<SpriteRenderer>().color == Color.cyan));
		Host.mouseHeld[0] = true;
		Host.Step(0.02f);
		Host.mouseHeld[0] = false;
		Host.Step(0.02f);
	}

	static void Main() {
		Click(BuildMainMenu()[0]);
		Console.WriteLine("Level loaded: " + Application.loadedLevelName);
		Click(BuildMainMenu()[1]);
		Console.WriteLine("Quit asked: " + Host.quitAsked);
	}
}
