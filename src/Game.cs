using UnityEngine;

public class Game : MonoBehaviour {

	public static Game instance;

	public TextMesh label;
	// The chosen flavour: strawberry, banana, vanilla.
	public bool ice1;
	public bool ice2;
	public bool ice3;
	public GameObject step33;
	public GameObject panel;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The done button's end: hides the decorating panel and shows the complete text.
	/// </summary>
	public void Complete () {
		panel.SetActive (false);
		label.text = Localization.getText ("complete");
	}
}
