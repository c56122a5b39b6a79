/*
 * Plays the game through Play's own helpers. Run lays out a fresh scene, then replays the first
 * steps and the test's own lines as input lines. The asserts read back the label, sprite names,
 * collider switches, button flags and what is active. Find sees only active objects in the scene,
 * so a null from it means hidden or gone. One test parses an XML string with LevelsInfo and needs
 * no scene.
 */
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays out the example's scene and plays the player's input lines on it.
public class GameTests {

	/// <summary>
	/// Each entry is one player's line; Run(k) plays the first k, e.g. Run(5) ends with the fridge
	/// opened and the bowl not yet dropped, Run(9) reaches the decorating panel.
	/// </summary>
	static readonly string[] steps = { "click strawberry", "wait 1", "drag watercup 0 -3", "drag mixer 0 -3", "click holodilnik_open", "drag bowl -11 0", "click timer", "wait 1.2", "click holodilnik_open" };

	// Lays out the scene, plays the game's first steps, then the lines; gives the label's text.
	static string Run(int stepCount, params string[] lines) {
		Play.Layout();
		// Play.Line's answers are discarded; a line naming an absent object changes nothing, so a
		// wrong step shows only in the asserts.
		foreach (string line in steps.Take(stepCount).Concat(lines))
			Play.Line(line);
		return Game.instance.label.text;
	}

	static string Line(string line) {
		Play.Line(line);
		return Game.instance.label.text;
	}

	/// <summary>
	/// Expected texts come from the localization file; an unknown key comes back as the key itself.
	/// </summary>
	static string Text(string key) {
		return Localization.getText(key);
	}

	static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	static string SpriteOf(string name) {
		return Find(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	/// <summary>
	/// An enabled collider is what Host needs before it sends any mouse message.
	/// </summary>
	static bool Clickable(string name) {
		return Find(name).GetComponent<Collider2D>().enabled;
	}

	[Fact]
	public void APowderSetsItsFlavourFadesTheButtonsAndLeadsToStep2() {
		Assert.Equal("Strawberry powder!", Run(1));
		Assert.True(Game.instance.ice1);
		Assert.False(Game.instance.ice2 || Game.instance.ice3);
		foreach (string name in new[] { "strawberry", "banana", "vanilla" }) {
			Assert.Equal(0, Find(name).GetComponent<SpriteRenderer>().color.a);
			Assert.False(Clickable(name));
		}
		// wait 1 plays 50 frames; the step2 prefab's copy then appears as step2(Clone).
		Assert.Equal(Text("step2"), Line("wait 1"));
		Assert.NotNull(Find("step2(Clone)"));
	}

	[Fact]
	public void WaterPouredIntoTheBowlLeadsToMixingAndAMissPutsTheCupBack() {
		Run(2, "drag watercup 9 9");
		// A drag that misses leaves the cup at its starting origin.
		Assert.Equal(default(Vector3), Find("watercup").transform.position);
		Assert.Equal(Text("step3"), Line("drag watercup 0 -3"));
		Assert.Equal("bowl_water", SpriteOf("bowl"));
		Assert.True(Clickable("mixer"));
	}

	[Fact]
	public void MixingShowsTheFlavoursMassAndOpensTheFridge() {
		Assert.Equal(Text("step4"), Run(0, "click vanilla", "wait 1", "drag watercup 0 -3", "drag mixer 0 -3"));
		Assert.Equal("bowl_massa_vanilla", SpriteOf("bowl"));
		Assert.True(Clickable("holodilnik_open"));
	}

	[Fact]
	public void TheBowlDroppedIntoTheOpenFridgeLeadsToTheTimerAndAMissPutsItBack() {
		Assert.Equal(Text("step5"), Run(5, "drag bowl 9 9"));
		Assert.Equal(default(Vector3), Find("bowl").transform.position);
		Assert.Equal(Text("step6"), Line("drag bowl -11 0"));
		Assert.Null(Find("bowl"));
		Assert.False(Clickable("holodilnik_open"));
		Assert.True(Clickable("timer"));
	}

	[Fact]
	public void TheTimerAnimatesThenReopensTheFridgeAndGoes() {
		Run(7);
		MAnimatedSprite clock = Find("timer").GetComponent<MAnimatedSprite>();
		Assert.Equal("timer1", SpriteOf("timer"));
		// wait 0.5 is 25 frames of 0.02 s; by then the clock must show timer3 and be switched off.
		Assert.Equal(Text("step6"), Line("wait 0.5"));
		Assert.Equal("timer3", SpriteOf("timer"));
		Assert.False(clock.enabled);
		Assert.Equal(Text("step7"), Line("wait 0.7"));
		Assert.True(Clickable("holodilnik_open"));
		Assert.Null(Find("timer"));
	}

	[Fact]
	public void TheFridgesSecondClickShowsTheChosenScoopAndThePanel() {
		Assert.Equal(Text("step8"), Run(9));
		Assert.Equal("strawberry_scoop", SpriteOf("step33"));
		Assert.True(Game.instance.panel.activeSelf);
	}

	[Fact]
	public void EachSelectorWalksItsThreeOptionsAndDisablesTheArrowAtEachEnd() {
		Run(9);
		foreach (string name in new[] { "cup", "podliv", "decor", "cream" }) {
			Line("click " + name + "s");
			MButton left = Find(name + "_left").GetComponent<MButton>(), right = Find(name + "_right").GetComponent<MButton>();
			Line("click " + name + "_left");
			// Left at the first option, then three rights from option 1, one more than there are
			// options; only option 3 may show, with right off.
			for (int i = 0; i < 3; i++)
				Line("click " + name + "_right");
			Assert.Equal(new[] { 3 }, Shown(name));
			Assert.False(right.enable);
			for (int i = 0; i < 3; i++)
				Line("click " + name + "_left");
			Assert.Equal(new[] { 1 }, Shown(name));
			Assert.False(left.enable);
			Assert.True(right.enable);
		}
	}

	static int[] Shown(string selector) {
		// Find skips inactive objects, so this lists the option numbers now shown.
		return new[] { 1, 2, 3 }.Where(option => Find(selector + option) != null).ToArray();
	}

	[Fact]
	public void EachIconShowsOnlyItsSelectorsArrowsAndDoneCompletes() {
		Run(9);
		GameObject[] arrow = Game.instance.panel.GetComponent<panel>().arrow;
		Assert.DoesNotContain(arrow, a => a.activeSelf);
		string[] icons = { "cups", "podlivs", "decors", "creams" };
		for (int i = 0; i < 4; i++) {
			Line("click " + icons[i]);
			// Icon i must show exactly arrow slots 2i and 2i+1, the slots Layout gave that
			// selector.
			Assert.Equal(new[] { 2 * i, 2 * i + 1 }, Enumerable.Range(0, 8).Where(k => arrow[k].activeSelf));
		}
		Assert.Equal(Text("complete"), Line("click done"));
		Assert.False(Game.instance.panel.activeSelf);
	}

	[Fact]
	public void LevelsAreReadInOrderWithTheirItemsAndAnAbsentAttributeReadsZero() {
		XmlDocument xml = new XmlDocument();
		// The first level holds two items, the second none; the second item gives only x, so its
		// other four fields read 0.
		xml.LoadXml("<?xml version=\"1.0\"?><data><levels><level><item x=\"1\" y=\"2\" level=\"3\" rows=\"4\" cols=\"5\"/><item x=\"6\"/></level><level/></levels></data>");
		LevelsInfo info = new LevelsInfo(xml);
		Assert.Equal(2, info.levels.Count);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 0, 0, 0, 0 }, info.levels[0].items.SelectMany(item => new[] { item.x, item.y, item.level, item.rows, item.cols }));
		Assert.Empty(info.levels[1].items);
	}

	[Fact]
	public void WhileTheApplicationPausesADragMovesNothing() {
		Run(2);
		// Paused only after the first two steps, so those play as usual.
		MApplication.instance.pause = true;
		Assert.Equal(Text("step2"), Line("drag watercup 0 -3"));
		Assert.Equal(default(Vector3), Find("watercup").transform.position);
	}

	[Fact]
	public void ADisabledButtonIgnoresTheClick() {
		Run(0);
		// The collider stays on, so Host still sends the press and release; only MButton's enable
		// check keeps the choice from happening.
		Find("strawberry").GetComponent<MButton>().enable = false;
		Line("click strawberry");
		Assert.False(Game.instance.ice1);
		Assert.True(Clickable("strawberry"));
	}
}
