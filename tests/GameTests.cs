/*
 * Checks the game-flow scripts against the stub host. It covers the bomb clock and its countdown
 * text, and the game state that carries clue flags into a kept bomb score across level loads. It
 * also covers the bomb triggers that load Win, the narrator's timed text and the fades. Each test
 * builds its objects and runs frames of chosen lengths. It then reads the text, the GUI labels in
 * Host.labels, the loaded level name or which objects are active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Scene {

	[Fact]
	public void ClockShowsTheLastThirtySecondsGreenThenRedAndLoadsBoomAtZero() {
		Clock clock = Add<Clock>(set: c => c.seconds = 31);
		TextMesh text = Obj("text").AddComponent<TextMesh>();
		Add<timer>(set: t => { t.theClock = clock; t.theText = text; });
		// 31 seconds less half a second reads 00 : 30.50, minutes and seconds with hundredths. No
		// GUI label is drawn while more than 30 seconds remain.
		Frame(0.5f);
		Assert.Equal("00 : 30.50", text.text);
		Assert.Empty(Host.labels);
		Frame(0.5f);
		// At exactly 30 seconds left, one green label appears. Fifteen seconds later it must be
		// red, and another fifteen reach zero.
		Assert.Equal(Tuple.Create("00 : 30.00", Color.green), Host.labels.Single());
		Frame(15);
		Assert.Equal(Color.red, Host.labels.Single().Item2);
		Frame(15);
		Assert.Equal("Boom", Application.loadedLevelName);
	}

	[Fact]
	public void CountdownShowsAWholeMinuteAndPausesResumesAndStops() {
		Clock clock = Add<Clock>(set: c => c.minutes = 1);
		// A zero-length frame lets the clock start without moving the timer, so a whole minute
		// still reads 01 : 00.00.
		Frame(0);
		Assert.Equal("01 : 00.00", clock.countDown.ToString());
		clock.countDown.Pause();
		// Paused through a quarter-second frame, the timer holds at 60. Resumed, the next frame
		// takes it to 59.75.
		Frame();
		Assert.Equal(60, clock.countDown._timer);
		clock.countDown.Resume();
		Frame();
		Assert.Equal(59.75f, clock.countDown._timer);
		clock.countDown.Stop();
		Assert.Equal("00 : 00.00", clock.countDown.ToString());
	}

	[Fact]
	public void GameStateScoresLevelOnesCluesIntoTheKeptBombScoreForTheNextLevel() {
		// The bomb score object exists before the test adds anything, and the game state must hold
		// that very component.
		bombScore score = GameObject.Find("bombScoreScene").GetComponent<bombScore>();
		gamestate state = gamestate.Instance;
		Assert.Same(score, state.theBombScore);
		state.setLevel("level1");
		Assert.Equal("level1", state.getLevel());
		Frame();
		state.startState();
		Assert.Equal("level1", Application.loadedLevelName);
		// startState must load level1 and destroy the state itself, which this Object == null test
		// detects. The flags below are set through gamestate.Instance once more.
		Assert.True(state == null);
		gamestate.Instance.checkToilet = true;
		gamestate.Instance.checkTicket = true;
		Frame();
		// Two clue flags give a score of 2, and the score survives the load of level2.
		Assert.Equal(2, score.theBombScore);
		Application.LoadLevel("level2");
		GameObject[] bombs = Enumerable.Range(0, 5).Select(i => Obj("bomb")).ToArray();
		foreach (GameObject bomb in bombs) {
			bomb.SetActive(false);
		}
		Add<setBombScore>(set: s => {
			for (int i = 0; i != bombs.Length; i++) {
				// The five fields bomb0 to bomb4 are set by name through reflection.
				typeof(setBombScore).GetField("bomb" + i).SetValue(s, bombs[i]);
			}
		});
		Frame();
		// With a score of 2, only bombs[2] is expected to become active.
		Assert.Equal(new[] { false, false, true, false, false }, bombs.Select(b => b.activeSelf));
	}

	[Fact]
	public void EachActiveBombSetsItsFlagAndAllFourLoadWin() {
		gamestate state = gamestate.Instance;
		GameObject[] bombs = Enumerable.Range(0, 4).Select(i => Obj("bomb")).ToArray();
		// The TV bomb starts inactive, so the first frame must set only the other three flags and
		// load no level.
		bombs[3].SetActive(false);
		Add<allBombsDefusedTrigger>(set: t => { t.toiletBomb = bombs[0]; t.briefCaseBomb = bombs[1]; t.ticketBomb = bombs[2]; t.TVBomb = bombs[3]; });
		Frame();
		Assert.True(state.checkToilet && state.checkCase && state.checkTicket);
		Assert.False(state.checkTV);
		Assert.Null(Application.loadedLevelName);
		bombs[3].SetActive(true);
		Frame();
		Assert.Equal("Win", Application.loadedLevelName);
	}

	[Fact]
	public void NarratorFlipsItsObjectsAndHidesAfterTheDelayAndTheDisplayTime() {
		GameObject shown = Obj("shown"), hidden = Obj("hidden");
		hidden.SetActive(false);
		narratorTimedText narrator = Add<narratorTimedText>(set: n => { n.delayBeforeSpeech = 1; n.timeToDisplay = 0.5f; n.ObjectsToTrigger = new[] { shown, hidden }; });
		// Frame(1) reaches the one-second delay, and a quarter second later the text still shows.
		// The next frame ends the half-second display and flips each listed object's active state.
		Frame(1);
		Frame();
		Assert.True(narrator.gameObject.activeSelf);
		Frame();
		Assert.False(shown.activeSelf);
		Assert.True(hidden.activeSelf);
		Assert.False(narrator.gameObject.activeSelf);
	}

	[Fact]
	public void FadesRunTheAlphaOverFadeSpeedAndAFadeInThenSwitchesOff() {
		Component[] fades = {
			Add<blackFade>(set: f => { f.fadeIn = true; f.fadeSpeed = 1; }),
			Add<textFade>(set: f => { f.fadeIn = true; f.fadeSpeed = 1; }),
			Add<blackFade>(set: f => f.fadeSpeed = 1),
			Add<textFade>(set: f => f.fadeSpeed = 1)
		};
		// The last frame before 0.9 seconds leaves alpha near 0.03, and the fade-in still switches off.
		Component[] uneven = { Add<blackFade>(set: f => { f.fadeIn = true; f.fadeSpeed = 0.9f; }), Add<textFade>(set: f => { f.fadeIn = true; f.fadeSpeed = 0.9f; }) };
		// Eight frames of 1/16 second make half a second. The expected alphas sit 7/16 from their
		// starts: fade-ins go down from 1 to 9/16, and the others go up from 0 to 7/16.
		for (int i = 0; i != 8; i++) {
			Frame(1 / 16f);
		}
		Assert.Equal(new[] { 9 / 16f, 9 / 16f, 7 / 16f, 7 / 16f }, fades.Select(f => f.renderer.material.color.a));
		for (int i = 0; i != 8; i++) {
			Frame(1 / 16f);
		}
		// After sixteen frames, the fade-ins must have switched their objects off, while the
		// others stay on at full alpha.
		Assert.Equal(new[] { false, false, true, true }, fades.Select(f => f.gameObject.activeSelf));
		Assert.Equal(new[] { 1f, 1f }, fades.Skip(2).Select(f => f.renderer.material.color.a));
		Assert.All(uneven, f => Assert.False(f.gameObject.activeSelf));
	}
}
