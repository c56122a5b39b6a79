using UnityEngine;

public class ScoopSprite : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Checks run in order with no else, so if several flags are set the last true one wins.
		if (Game.instance.ice1) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("strawberry_scoop");
		}
		if (Game.instance.ice2) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("banana_scoop");
		}
		if (Game.instance.ice3) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("vanilla_scoop");
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
