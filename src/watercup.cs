/*
 * Drags a cup under the mouse while the app is unpaused. Dropping it inside a fixed rectangle
 * destroys it, spawns voda2, removes the porosh-tagged object, plays a sound, enables the mixer
 * collider and sets step2.water. Any other drop returns it.
 */
using UnityEngine;

public class watercup : MScene {

	private Vector3 beginPosition;
	private bool startMoving;
	private float oX;
	private float oY;
	private float sX;
	private float sY;
	public MSound snd;
	private int numStep;
	
	void Start () {
		beginPosition=transform. position;
		snd = GameObject.Find("water").GetComponent<MSound>();
	}
	
	
	void OnMouseDrag () {
		if (!MApplication.instance.pause){
			if (startMoving==false) {
				beginPosition = transform.position;
				startMoving = true;
			}
		renderer.sortingLayerName= "ui";
		Vector3 pos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		pos.z=-1;
		transform.position=pos;
		oX=transform.position.x;                       
		oY=transform.position.y;  
	}
	}

	void OnMouseUp () {
		// Tests the last drag position: x strictly between -3.3 and 3.3, y strictly between -4.6
		// and -1.45.
		if (oY<-1.45f && oY>-4.6f && oX>-3.3f && oX<3.3f) {
			Destroy (gameObject);
			Instantiate (Resources.Load<GameObject>("voda2"),new Vector3(2.34f , 2.26f, 0f),transform.rotation);
			Destroy(GameObject.FindGameObjectWithTag("porosh"),1.8f);
			snd.play (0);
			GameObject.Find("mixer").GetComponent<BoxCollider2D>().enabled=true;
			step2.water=true;
			Invoke("col",1);
		}
		else {
			transform.position=beginPosition;                  
		}	
	}
}
