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
}
