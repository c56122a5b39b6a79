/*
 * Passes the mouse's press and release on this object to onDown and onClick, each given the button
 * itself, unless enable is false.
 */
using System;
using UnityEngine;

public class MButton : MonoBehaviour {

	// A button whose enable is false ignores the mouse.
	public bool enable = true;
	public Action<MButton> onDown;
	public Action<MButton> onClick;

	/// <summary>
	/// Write-only. It needs a SpriteRenderer on the same object. Color is a struct, so it is read,
	/// changed and assigned back.
	/// </summary>
	public float alpha {
		set {
			SpriteRenderer sprite = GetComponent<SpriteRenderer>();
			Color color = sprite.color;
			color.a = value;
			sprite.color = color;
		}
	}

	void OnMouseDown () {
		if (enable && onDown != null)
			onDown (this);
	}

	void OnMouseUp () {
		if (enable && onClick != null)
			onClick (this);
	}
}
