// The engine's part of the game: Layout() builds, with the game's own scripts, the scene that the Unity
// editor would hold; each line of standard input is then played as the player's input.
using System;
using System.Globalization;
using UnityEngine;

public static class Play {

	/// <summary>
	/// Prints the label's opening text, then plays standard input one line at a time; ReadLine's
	/// null at the end of input ends the loop.
	/// </summary>
	public static void Main () {
		Layout ();
		Console.WriteLine (Game.instance.label.text);
		for (string line; (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Line (line));
	}

	/// <summary>
	/// AddComponent calls only Awake, and Start waits for the Host.Frame at the end, so every field
	/// set here is in place when the scripts start.
	/// </summary>
	public static void Layout () {
		// Empties the scene, the pending Invokes and the prefabs, so a second Layout begins
		// afresh.
		Host.NewScene ();
		GameObject main = new GameObject ("game");
		Game game = main.AddComponent<Game> ();
		main.AddComponent<MApplication> ();
		game.label = new GameObject ("label").AddComponent<TextMesh> ();
		game.label.text = "Choose a flavour powder";

		step1 powders = new GameObject ("step1").AddComponent<step1> ();
		powders.poroshok = new[] { Add<MButton> ("strawberry", powders), Add<MButton> ("banana", powders), Add<MButton> ("vanilla", powders) };

		// These start with their colliders off, so clicks and drags pass them by until the game's
		// scripts switch the colliders on.
		Add<DraggableBowl> ("bowl", null, false);
		Add<holod> ("holodilnik_open", null, false).renderer.enabled = false;
		// Kept disabled, so Host.Frame skips its Update while it stays off; the four frames are
		// named timer0 to timer3.
		MAnimatedSprite clock = Add<timer> ("timer", null, false).gameObject.AddComponent<MAnimatedSprite> ();
		clock.enabled = false;
		clock.frames = new[] { new Sprite { name = "timer0" }, new Sprite { name = "timer1" }, new Sprite { name = "timer2" }, new Sprite { name = "timer3" } };
		Add<mixer> ("mixer", null, false);
		Add<watercup> ("watercup");
		Sound (new GameObject ("water"));
		Sound (new GameObject ("mix"));

		game.step33 = Make ("step33");
		game.step33.AddComponent<ScoopSprite> ();
		game.step33.SetActive (false);

		game.panel = new GameObject ("panel");
		panel decorating = game.panel.AddComponent<panel> ();
		decorating.sound = Sound (game.panel);
		decorating.icons = new[] { Add<MButton> ("cups", decorating), Add<MButton> ("creams", decorating), Add<MButton> ("decors", decorating), Add<MButton> ("podlivs", decorating) };
		decorating.done = Add<MButton> ("done", decorating);
		// Two slots per selector, as Selector's at values give: cup 0-1, podliv 2-3, decor 4-5,
		// cream 6-7.
		decorating.arrow = new GameObject[8];
		GameObject[] options;
		MButton left, right;
		CupSelector cup = Selector<CupSelector> ("cup", decorating, 0, out options, out left, out right);
		// The selector types name their sound field differently (snd or sound), so each is wired
		// by hand to the panel's one MSound.
		cup.cups = options; cup.left = left; cup.right = right; cup.snd = decorating.sound;
		podliv syrup = Selector<podliv> ("podliv", decorating, 2, out options, out left, out right);
		syrup.cups = options; syrup.left = left; syrup.right = right; syrup.sound = decorating.sound;
		decor topping = Selector<decor> ("decor", decorating, 4, out options, out left, out right);
		topping.cups = options; topping.left = left; topping.right = right; topping.snd = decorating.sound;
		cream whipped = Selector<cream> ("cream", decorating, 6, out options, out left, out right);
		whipped.cups = options; whipped.left = left; whipped.right = right; whipped.snd = decorating.sound;
		// Turned off after its children are built: they hang under it, so through
		// activeInHierarchy Find and Frame pass them by too.
		game.panel.SetActive (false);

		// Each object is tagged, then Resources.Add takes it out of the scene to live on only as a
		// prefab; Instantiate's copies keep the tag.
		foreach (string name in new[] { "strawberry2", "banana2", "vanilla2", "voda2" }) {
			GameObject pour = Make (name);
			pour.tag = "porosh";
			Resources.Add (name, pour);
		}
		GameObject next = new GameObject ("step2");
		next.AddComponent<step2> ();
		Resources.Add ("step2", next);
		Host.Frame ();
	}

	// Plays one line: click NAME, drag NAME X Y, wait SECONDS or show NAME.
	public static string Line (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
			return "say click NAME, drag NAME X Y, wait SECONDS or show NAME";
		if (words[0] == "wait") {
			// Seconds become whole 0.02 s frames by rounding: wait 1 plays 50 frames, wait 1.2
			// plays 60.
			Host.Run (Number (words[1]));
		} else {
			// Only an active object still in the scene can be named; inactive ones and prefabs
			// read as absent.
			GameObject target = GameObject.Find (words[1]);
			if (target == null)
				return words[1] + ": not in the scene, or not active";
			if (words[0] == "show")
				return Show (target);
			if (words[0] == "click")
				Host.Click (target);
			else if (words[0] == "drag")
				Host.Drag (target, Number (words[2]), Number (words[3]));
			// After click, drag or any other verb, one frame runs, so Update and anything just due
			// act before the label is read.
			Host.Frame ();
		}
		return line + ": " + Game.instance.label.text;
	}

	static string Show (GameObject target) {
		// Reads as e.g. bowl: bowl_water, shown, takes clicks; no renderer or no sprite gives
		// none.
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer> ();
		Collider2D collider = target.GetComponent<Collider2D> ();
		return target.name + ": " + (sprite == null || sprite.sprite == null ? "none" : sprite.sprite.name)
			+ (sprite != null && sprite.enabled ? ", shown" : ", hidden")
			+ (collider != null && collider.enabled ? ", takes clicks" : ", no clicks");
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static GameObject Make (string name, Component parent = null) {
		GameObject made = new GameObject (name);
		made.AddComponent<SpriteRenderer> ();
		if (parent != null)
			made.transform.parent = parent.transform;
		return made;
	}

	// A clickable or dragged object: a sprite and a collider, on or off.
	static T Add<T> (string name, Component parent = null, bool clickable = true) where T : Component, new() {
		GameObject made = Make (name, parent);
		// Host checks this collider before any mouse message; T is added last, so its Awake finds
		// the sprite and collider already there.
		made.AddComponent<BoxCollider2D> ().enabled = clickable;
		return made.AddComponent<T> ();
	}

	static MSound Sound (GameObject holder) {
		holder.AddComponent<AudioSource> ();
		return holder.AddComponent<MSound> ();
	}

	// One of the panel's selectors: three options, the first shown, and its arrows at arrow[at] and arrow[at + 1].
	static T Selector<T> (string name, panel decorating, int at, out GameObject[] options, out MButton left, out MButton right) where T : Component, new() {
		T selector = Make (name, decorating).AddComponent<T> ();
		options = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			options[i] = Make (name + (i + 1), selector);
			options[i].SetActive (i == 0);
		}
		left = Add<MButton> (name + "_left", selector);
		right = Add<MButton> (name + "_right", selector);
		decorating.arrow[at] = left.gameObject;
		decorating.arrow[at + 1] = right.gameObject;
		return selector;
	}
}
