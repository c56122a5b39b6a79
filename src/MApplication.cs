using UnityEngine;

public class MApplication : MonoBehaviour {

	public static MApplication instance;

	// While set, the drag scripts do nothing.
	public bool pause;

	void Awake () {
		instance = this;
	}
}
