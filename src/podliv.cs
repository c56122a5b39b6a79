/*
 * Pages through three cups with the left and right buttons, showing only the cup for the current
 * step.
 */
using UnityEngine;

public class podliv : MonoBehaviour {

	public GameObject[] cups;
	public MButton left;
	public MButton right;
	public MSound sound;
	private int step=0;

	// Use this for initialization
	void Start () {
		left.enable = false;
	}
	
	void FixedUpdate () {
	
		right.onClick  = delegate(MButton obj) {
			sound.play(0);
			step++;
			nextcup();
		};

		left.onClick  = delegate(MButton obj) {
			sound.play(0);
			step--;
			nextcup();
		};

	}

	/// <summary>
	/// Disabling left at step 0 and right at step 2 keeps step between 0 and 2. Step 0 is reached
	/// only from step 1, where cup 2 is already hidden.
	/// </summary>
	private void nextcup(){
		switch (step) {
		case 0:
			cups[0].SetActive(true);
			cups[1].SetActive(false);
			left.enable = false;
			break;
			
		case 1:
			cups[0].SetActive(false);
			cups[1].SetActive(true);
			cups[2].SetActive(false);
			right.enable = true;
			left.enable = true;
			break;
			
		case 2:
			cups[1].SetActive(false);
			cups[2].SetActive(true);
			right.enable = false;
			break;
			
		}
	}
}
