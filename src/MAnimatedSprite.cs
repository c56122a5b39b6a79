using System;
using UnityEngine;

public class MAnimatedSprite : MonoBehaviour {

	public Sprite[] frames;
	// Stops after one pass, even when looping.
	public bool once;
	public float frameTime = 0.1f;

	private int first;
	private int last;
	private int frame;
	private bool loop;
	private float elapsed;
	private Action onComplete;

	/// <summary>
	/// Shows frames first to last (-1: the final one) on the SpriteRenderer, then stops and calls onComplete.
	/// </summary>
	public void play (int first, int last, bool loop, Action onComplete) {
		this.first = first;
		this.last = last < 0 ? frames.Length - 1 : last;
		this.loop = loop;
		this.onComplete = onComplete;
		elapsed = 0;
		show (first);
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < frameTime)
			return;
		elapsed = 0;
		if (frame < last) {
			show (frame + 1);
		} else if (loop && !once) {
			show (first);
		} else {
			enabled = false;
			if (onComplete != null)
				onComplete ();
		}
	}

	private void show (int index) {
		frame = index;
		GetComponent<SpriteRenderer>().sprite = frames[index];
	}
}
