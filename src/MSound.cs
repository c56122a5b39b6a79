using UnityEngine;

public class MSound : MonoBehaviour {

	// Starts the AudioSource beside it after the delay.
	public void play (float delay) {
		Invoke ("playNow", delay);
	}

	private void playNow () {
		GetComponent<AudioSource>().Play();
	}
}
