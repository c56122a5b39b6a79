using UnityEngine;

/// <summary>
/// Base of the objects that the player drags.
/// </summary>
public class MScene : MonoBehaviour {
}
