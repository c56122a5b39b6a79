/*
 * Each icon press hides all eight arrows and then shows one pair of them, and clicking done
 * completes the game.
 */
using UnityEngine;

public class panel : MonoBehaviour {


	public MButton[] icons;
	public MButton done;
	public GameObject[] arrow;
	public MSound sound;

	// Use this for initialization
	void Start () {
		off ();
	}
	
	void FixedUpdate () {
		// The handlers are reassigned on every physics step. Icon 0 shows arrows 0 and 1, while
		// icon 1 shows arrows 6 and 7.
		icons [0].onDown = delegate(MButton obj) {
			sound.play(0);
			off ();
			arrow [0].SetActive (true);
			arrow [1].SetActive (true);
		};
		icons [1].onDown = delegate(MButton obj) {
			sound.play(0);
			off ();
			arrow [6].SetActive (true);
			arrow [7].SetActive (true);
		};
		icons [2].onDown = delegate(MButton obj) {
			sound.play(0);
			off ();
			arrow [4].SetActive (true);
			arrow [5].SetActive (true);
		};
		icons [3].onDown = delegate(MButton obj) {
			sound.play(0);
			off ();
			arrow [2].SetActive (true);
			arrow [3].SetActive (true);
		};

		done.onClick = delegate(MButton obj) {
			Game.instance.Complete();
		};
	}

	/// <summary>
	/// The arrow array needs at least eight entries.
	/// </summary>
	private void off(){
		for (int i = 0; i < 8; i++) {
			arrow[i].SetActive(false);	
				}
	}
}
