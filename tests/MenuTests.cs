/*
 * Checks the menu scripts: hover colours, level loads by name and quitting. Each test drives them
 * through hover, screen-point holds, a held key, or simply adding a script.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene {

	[Fact]
	public void StartButtonTurnsCyanWhileHoveredAndLoadsItsLevelOnClick() {
		startGameButton button = Add<startGameButton>(set: b => b.theLevel = "level1");
		Host.underPointer = button.gameObject;
		Frame();
		Assert.Equal(Color.cyan, button.GetComponent<SpriteRenderer>().color);
		Assert.Null(Application.loadedLevelName);
		Press(button.gameObject);
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void ExitButtonTurnsCyanWhileHoveredWhiteOnExitAndQuitsOnClick() {
		exitGameButton exit = Add<exitGameButton>();
		Host.underPointer = exit.gameObject;
		Frame();
		Assert.Equal(Color.cyan, exit.GetComponent<SpriteRenderer>().color);
		Host.underPointer = null;
		Frame();
		Assert.Equal(Color.white, exit.GetComponent<SpriteRenderer>().color);
		Assert.False(Host.quitAsked);
		Press(exit.gameObject);
		Assert.True(Host.quitAsked);
	}

	[Fact]
	public void DefuseButtonLoadsOneOfTheFourLevels() {
		Add<startGame>();
		// Holds the pointer at screen point (250, 100); any of the four level names is accepted.
		Hold(250, 100);
		Assert.Matches("^level [1-4]$", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsTheRestartKeyAndLoadLevel1LoadTheirLevels() {
		Add<playAgain>();
		// Thirty pixels in from the screen height, measured against Screen.height.
		Hold(30, Screen.height - 30);
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Add<levelgui>();
		// The button is released before the next hold.
		Release();
		Hold(310, 40);
		Assert.Equal("C4 Disarm", Application.loadedLevelName);
		Add<RestartScrfipt>();
		// R held for one frame loads the restart level.
		Host.keysPressed.Add(KeyCode.R);
		Frame();
		Assert.Equal("BriefCaseBomb 1", Application.loadedLevelName);
		// loadLevel1 loads its level on activation, with no frame run.
		Add<loadLevel1>();
		Assert.Equal("level1", Application.loadedLevelName);
	}
}
