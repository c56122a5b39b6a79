/*
 * Lets the player drag this object with the mouse and drop it in a target area. A drop there sets
 * step2.cream, plays the mix sound and removes the object. Any other drop snaps it back to where
 * the drag began.
 */
using UnityEngine;

public class mixer : MScene {

	private Vector3 beginPosition;
	private bool startMoving = false;
	private float oX = 0;
	private float oY = 0;
	private float sX = 0;
	private float sY = 0;
	public MSound mixSound;
	private int numStep = 0;

	// Use this for initialization
	void Start () {
		beginPosition = transform.position;
		mixSound = GameObject.Find("mix").GetComponent<MSound>();
	}

	void OnMouseDrag(){
		if (!MApplication.instance.pause) {
			
				if(!startMoving){
					beginPosition = transform.position;
					startMoving = true;
				}
						
			
			
			renderer.sortingLayerName = "ui";
			
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos.z=-1;
			transform.position = mousePos;
			
			oX = transform.position.x;
			oY = transform.position.y;
			
			
			
		}
	}

	void OnMouseUp(){

		// oX and oY hold the last dragged position, so a drop at (0, -3) lands inside the area.
		if ((oY < -1.45f) && (oY > -4.6f) && (oX > -3.3f) && (oX < 3.3f)) {
			step2.cream = true;
			Destroy (gameObject);
			mixSound.play (0.0f);
		} else {
			transform.position = beginPosition;		
		}

	}
}
