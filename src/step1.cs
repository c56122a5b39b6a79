/*
 * Handles picking one of three flavours. A click sets exactly one Game ice flag, hides all the
 * buttons, spawns that flavour's prefab and sets the label. Half a second later, nextstep removes
 * the powder object and this step and spawns the step2 prefab.
 */
using UnityEngine;

public class step1 : MonoBehaviour {

public MButton[] poroshok;

	void FixedUpdate () {	
		poroshok[0].onClick = delegate(MButton obj) {
			Game.instance.ice1 = true;
			Game.instance.ice2 = false;
			Game.instance.ice3 = false;
			offbtns ();
			Instantiate (Resources.Load<GameObject> ("strawberry2"), new Vector3 (2.71f, 2.11f, 0.0f), transform.rotation);
			Invoke ("nextstep", 0.5f);
			Game.instance.label.text = Localization.getText("klub");
		};

		poroshok[1].onClick = delegate(MButton obj) {
			Game.instance.ice2 = true;
			Game.instance.ice1 = false;
			Game.instance.ice3 = false;
			offbtns ();
			Instantiate (Resources.Load<GameObject> ("banana2"), new Vector3 (2.71f, 2.11f, 0.0f), transform.rotation);
			Invoke ("nextstep", 0.5f);
			Game.instance.label.text = Localization.getText("banan");
		};

		poroshok[2].onClick = delegate(MButton obj) {
			Game.instance.ice3 = true;
			Game.instance.ice2 = false;
			Game.instance.ice1 = false;
			offbtns ();
			Instantiate (Resources.Load<GameObject> ("vanilla2"), new Vector3 (2.71f, 2.11f, 0.0f), transform.rotation);

			Invoke ("nextstep", 0.5f);
			Game.instance.label.text = Localization.getText("vanil");

		};

	}

	/// <summary>
	/// Makes all three buttons transparent and turns off their colliders.
	/// </summary>
	private void offbtns(){
		for (int i = 0; i < 3; i++) {
			poroshok [i].alpha = 0.0f;
			poroshok[i].collider2D.enabled = false;
				}
	}

	private void nextstep(){
		Destroy (GameObject.FindGameObjectWithTag ("porosh"), 0.05f);
		Destroy (gameObject, 0.12f);
		// addstep runs at 0.11 s, just before this object is destroyed at 0.12 s, so the pending
		// Invoke still fires.
		Invoke ("addstep", 0.11f);
		Game.instance.label.text = Localization.getText("step2");
	}

	private void addstep(){
		Instantiate (Resources.Load<GameObject> ("step2"), transform.position, transform.rotation);
	}
}
