/*
 * Exercises the level's hotspot scripts in scenes built through Scene: each test adds scripts with
 * their fields set, then drives the pointer with Press, Release, Frame and Host.underPointer. It
 * asserts sprite colours, collider and sprite states, the inventory's current tool, the model's
 * last clip and the loaded level. The constructor gives every test one inventory of seven tools
 * and one animated model. The names array both names the tools and, in the tool bar test, names
 * the reflected fields of selectInventoryObject, so its order ties each icon to its tool.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HotspotTests : Scene {

	/// <summary>
	/// Index i pairs icon i with tool i, and the tool bar test looks up fields named exactly after
	/// each entry and after each entry plus "Object", so order and spelling both matter.
	/// </summary>
	static string[] names = { "unarmed", "screwDriver", "blowTorch", "wireCutter", "coins", "ticket", "key" };
	GameObject[] tools;
	Inventory inventory;
	GameObject model;

	// The level's tools in the inventory, and a model that the hotspots animate.
	public HotspotTests() {
		tools = names.Select(n => Obj(n)).ToArray();
		// The blowTorch tool is deactivated before the inventory is built, so the inventory
		// receives seven objects with one of them inactive.
		tools[2].SetActive(false);
		inventory = Add<Inventory>(set: i => i.inventoryObjects.AddRange(tools));
		model = Obj("model");
	}

	[Fact]
	public void ToolBarMakesTheClickedIconsToolCurrentAndTheInventoryShowsOnlyIt() {
		// One icon per name, each on its own new object, in the same order as the tools.
		MouseOverObjectScript[] icons = names.Select(n => Add<MouseOverObjectScript>()).ToArray();
		Add<selectInventoryObject>(set: s => {
			s.theInventory = inventory;
			for (int i = 0; i != names.Length; i++) {
				// GetField returns null for a name that selectInventoryObject does not declare, so
				// renaming either a field or an entry in names makes this line throw.
				typeof(selectInventoryObject).GetField(names[i]).SetValue(s, icons[i]);
				typeof(selectInventoryObject).GetField(names[i] + "Object").SetValue(s, tools[i]);
			}
		});
		// After the first frame, the test expects the unarmed tool to be current, six collected
		// objects, and the screwDriver object inactive.
		Frame();
		Assert.Same(tools[0], inventory.currentObject);
		Assert.Equal(6, inventory.collectedObjects.Count);
		Assert.False(tools[1].activeSelf);
		// Hovering the ticket icon turns it cyan, while the coins icon, which is not under the
		// pointer, stays white.
		Host.underPointer = icons[5].gameObject;
		Frame();
		Assert.Equal(Color.cyan, icons[5].GetComponent<SpriteRenderer>().color);
		Assert.Equal(Color.white, icons[4].GetComponent<SpriteRenderer>().color);
		// Clicking each icon makes its tool current and active and the next tool inactive. For i =
		// 6, (6 + 1) % 7 wraps to 0, so clicking the key icon hides the unarmed tool.
		for (int i = 0; i != names.Length; i++) {
			Press(icons[i].gameObject);
			Release();
			Assert.Same(tools[i], inventory.currentObject);
			Assert.True(tools[i].activeSelf);
			Assert.False(tools[(i + 1) % names.Length].activeSelf);
		}
	}

	[Fact]
	public void ClickHotspotSucceedsHidesAndAnimatesOnlyWithoutARequiredObject() {
		newguiClick click = Add<newguiClick>(set: c => { c.Visible = true; c.model = model; c.theAnimation = "open"; });
		// The clip name "null" still gives success, but the model's last clip stays "open", so
		// here that string plays nothing.
		newguiClick silent = Add<newguiClick>(set: c => { c.Visible = true; c.model = model; c.theAnimation = "null"; });
		// The locked hotspot requires the model as its object, which is never the current tool, so
		// pressing it is expected to fail.
		newguiClick locked = Add<newguiClick>(set: c => { c.Visible = true; c.theRequiredObject = model; });
		// Visible is left unset, and the test expects this hotspot's collider and sprite to be
		// off.
		newguiClick hidden = Add<newguiClick>();
		Press(locked.gameObject);
		Assert.False(locked.success);
		Assert.False(hidden.collider.enabled);
		Assert.False(hidden.GetComponent<SpriteRenderer>().enabled);
		Release();
		Press(click.gameObject);
		Assert.True(click.success);
		Assert.False(click.collider.enabled);
		Assert.False(click.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal("open", model.animation.clipName);
		Release();
		Press(silent.gameObject);
		Assert.True(silent.success);
		Assert.Equal("open", model.animation.clipName);
	}

	[Fact]
	public void TicketIsTakenOnlyWithTheRequiredToolAndShowsWhichWhileHovered() {
		// The ticket requires the screwDriver tool, tools[1].
		takeTicket take = Add<takeTicket>(set: t => { t.Visible = true; t.theInventory = inventory; t.theRequiredObject = tools[1]; t.model = model; t.theAnimation = "take"; });
		SpriteRenderer sprite = take.GetComponent<SpriteRenderer>();
		Press(take.gameObject);
		// Pressed while the unarmed tool is current, the ticket turns red and does not succeed.
		Assert.Equal(Color.red, sprite.color);
		Assert.False(take.success);
		Release();
		// The required tool is set directly, and one more frame with the pointer still over the
		// ticket turns it cyan.
		inventory.currentObject = tools[1];
		Frame();
		Assert.Equal(Color.cyan, sprite.color);
		Press(take.gameObject);
		Assert.True(take.success);
		Assert.False(take.collider.enabled);
		Assert.False(sprite.enabled);
		Assert.Equal("take", model.animation.clipName);
	}

	[Fact]
	public void SwipeFollowsItsMarkersInOrderAndStartsOverOnRelease() {
		// A swipe with no markers is expected to be gone once frames run, which the equality with
		// null below checks.
		guiSwipe empty = Add<guiSwipe>(set: s => s.Visible = true);
		MouseOverObjectScript[] marks = { Add<MouseOverObjectScript>(), Add<MouseOverObjectScript>() };
		SpriteRenderer[] lines = { Obj("line").GetComponent<SpriteRenderer>(), Obj("line").GetComponent<SpriteRenderer>() };
		guiSwipe swipe = Add<guiSwipe>(set: s => { s.Visible = true; s.theInventory = inventory; s.theRequiredObject = tools[1]; s.model = model; s.theAnimation = "cut"; s.sequenceObjects = marks; s.lineObjects = lines; });
		inventory.currentObject = tools[1];
		Press(swipe.gameObject);
		Assert.True(empty == null);
		// Pressing shows only the first line segment.
		Assert.True(lines[0].enabled);
		Assert.False(lines[1].enabled);
		Host.underPointer = marks[0].gameObject;
		Frame();
		// Two frames over the first marker show the second marker.
		Frame();
		Assert.True(marks[1].GetComponent<SpriteRenderer>().enabled);
		// Releasing partway through hides the lines, so the next press starts the sequence over.
		Release();
		Assert.False(lines[1].enabled);

		Press(swipe.gameObject);
		Host.underPointer = marks[0].gameObject;
		Frame();
		// The model is given a 0.5 s shake clip. With the default 0.25 s frames, success is
		// expected on the second frame after the last marker is reached, not the first. The cut
		// clip, the deactivation and the hidden line follow one frame later.
		model.animation.clipLengths["shake"] = 0.5f;
		model.animation.Play("shake");
		Host.underPointer = marks[1].gameObject;
		Frame();
		Assert.False(swipe.success);
		Frame();
		Assert.True(swipe.success);
		Frame();
		Assert.Equal("cut", model.animation.clipName);
		Assert.False(swipe.gameObject.activeSelf);
		Assert.False(lines[1].enabled);
	}

	[Fact]
	public void TriggerRevealsTheNextHotspotsOnceEveryListedOneHasSucceeded() {
		newguiClick first = Add<newguiClick>(set: c => c.Visible = true), second = Add<newguiClick>(set: c => c.Visible = true);
		newguiClick next = Add<newguiClick>();
		GameObject shown = Obj("shown"), hidden = Obj("hidden");
		hidden.SetActive(false);
		// The activate objects are toggled: the active one ends hidden and the inactive one ends
		// shown.
		guiTrigger trigger = Add<guiTrigger>(set: t => { t.clickTriggers = new[] { first, second }; t.nextGUI = new[] { next.gameObject }; t.activateObjects = new[] { shown, hidden }; });
		Press(first.gameObject);
		Release();
		// With only the first listed hotspot succeeded, the trigger stays active and the next
		// hotspot stays hidden.
		Assert.True(trigger.gameObject.activeSelf);
		Assert.False(next.collider.enabled);
		Press(second.gameObject);
		Assert.True(next.collider.enabled);
		Assert.True(next.GetComponent<SpriteRenderer>().enabled);
		Assert.False(shown.activeSelf);
		Assert.True(hidden.activeSelf);
		Assert.False(trigger.gameObject.activeSelf);
	}

	[Fact]
	public void DefuseCheckLoadsTheDefuseLevelOnceEveryTriggerHasSucceeded() {
		newguiClick click = Add<newguiClick>(set: c => c.Visible = true);
		Add<defuseCheck>(set: d => d.clickTriggers = new[] { click });
		Frame();
		// No level is loaded until the listed click succeeds.
		Assert.Null(Application.loadedLevelName);
		Press(click.gameObject);
		Assert.Equal("defuse", Application.loadedLevelName);
	}

	[Fact]
	public void CodeDialsStepOnClickAndTheTriggerOpensWhenEveryDialIsRight() {
		// Ten sprites, where sprite i shows digit i.
		Sprite[] digits = Enumerable.Range(0, 10).Select(i => new Sprite()).ToArray();
		codeScript dial = Add<codeScript>(set: c => { c.theSprite = digits; c.requiredNumber = 2; });
		codeScript set = Add<codeScript>(set: c => { c.theSprite = digits; c.requiredNumber = 1; });
		GameObject prize = Obj("prize");
		prize.SetActive(false);
		codeTrigger trigger = Add<codeTrigger>(set: t => { t.theCodes.AddRange(new[] { dial, set }); t.theModel = model; t.theAnimation = "open"; t.objectToTurnOn = prize; });
		Host.underPointer = dial.gameObject;
		Frame();
		Assert.Equal(Color.cyan, dial.GetComponent<SpriteRenderer>().color);
		Assert.False(prize.activeSelf);
		// The test expects one press to show digits[1] and, in the same frame, the trigger to turn
		// on the prize, play "open" and deactivate itself.
		Press(dial.gameObject);
		Assert.Same(digits[1], dial.GetComponent<SpriteRenderer>().sprite);
		Assert.True(prize.activeSelf);
		Assert.Equal("open", model.animation.clipName);
		Assert.False(trigger.gameObject.activeSelf);
		// Nine more presses make ten steps in all, from 0 through 9 and back to 0, so the dial
		// wraps to digits[0] and reports no success.
		for (int i = 0; i != 9; i++) {
			Release();
			Press(dial.gameObject);
		}
		Assert.Same(digits[0], dial.GetComponent<SpriteRenderer>().sprite);
		Assert.False(dial.success);
	}

	[Fact]
	public void EachCoinCountsOnceWhenItFirstWakesAndTheCountShowsIt() {
		TextMesh text = Obj("count").AddComponent<TextMesh>();
		coinCount count = Add<coinCount>(set: c => c.theIcon = text);
		GameObject icon = Obj("icon"), coin = Obj("coin");
		icon.SetActive(false);
		coin.SetActive(false);
		Add<coinPlus>(set: c => { c.theCoinIcon = icon; c.theCount = count; });
		// This coinPlus sits on the inactive coin object, so only the first one counts at the
		// first frame.
		Add<coinPlus>(coin, c => { c.theCoinIcon = icon; c.theCount = count; });
		Frame();
		Assert.Equal("1", text.text);
		Assert.True(icon.activeSelf);
		coin.SetActive(true);
		coin.SetActive(false);
		// Waking the coin counts it once, and the second waking adds nothing: 1 + 1 = 2.
		coin.SetActive(true);
		Frame();
		Assert.Equal("2", text.text);
	}

	[Fact]
	public void CoinSlotPaysWithTheCoinsToolAndThreeCoinsThenTheTriggerRevealsTheNext() {
		coinCount count = Add<coinCount>(set: c => { c.theIcon = Obj("count").AddComponent<TextMesh>(); c.amountOfCoins = 2; });
		coinGUI slot = Add<coinGUI>(set: c => { c.Visible = true; c.model = model; c.theInventory = inventory; c.theRequiredObject = tools[4]; c.theCount = count; c.theAnimation = "pay"; });
		coinGUI next = Add<coinGUI>();
		GameObject door = Obj("door");
		coinTrigger trigger = Add<coinTrigger>(set: t => { t.clickTriggers = new[] { slot }; t.nextGUI = new[] { next.gameObject }; t.activateObjects = new[] { door }; });
		// Hovered without the coins tool, the slot shows red.
		Host.underPointer = slot.gameObject;
		Frame();
		Assert.Equal(Color.red, slot.GetComponent<SpriteRenderer>().color);
		inventory.currentObject = tools[4];
		// With the coins tool but only two coins, the slot stays red and enabled, and nothing is
		// revealed.
		Press(slot.gameObject);
		Assert.Equal(Color.red, slot.GetComponent<SpriteRenderer>().color);
		Assert.True(slot.collider.enabled);
		Assert.True(trigger.gameObject.activeSelf);
		Assert.True(door.activeSelf);
		Release();
		// Three coins is enough: the press succeeds, plays "pay", reveals the next slot, hides the
		// door and deactivates the trigger.
		count.amountOfCoins = 3;
		Press(slot.gameObject);
		Assert.Equal(Color.cyan, slot.GetComponent<SpriteRenderer>().color);
		Assert.False(slot.collider.enabled);
		Assert.Equal("pay", model.animation.clipName);
		Assert.True(next.collider.enabled);
		Assert.False(door.activeSelf);
		Assert.False(trigger.gameObject.activeSelf);
	}

	[Fact]
	public void PlayAnimationPlaysItsClipWhenItWakes() {
		// The clip plays as soon as Add reactivates the object, before any frame runs.
		Add<playAnimation>(set: p => { p.theModel = model; p.theAnimation = "intro"; });
		Assert.Equal("intro", model.animation.clipName);
	}
}
