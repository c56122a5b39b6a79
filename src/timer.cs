/*
 * On click, starts the attached MAnimatedSprite and disables its own collider. One second later it
 * shows step7, re-enables the holodilnik_open collider and destroys itself.
 */
using UnityEngine;

public class timer : MonoBehaviour {
	
	
	void Start () {
	
	}
	
	void OnMouseDown () {
		GetComponent<MAnimatedSprite>().enabled=true;
		GetComponent<MAnimatedSprite>().play(1,-1,false,null);
		GetComponent<MAnimatedSprite>().once=true;
		GetComponent<BoxCollider2D>().enabled=false;
		Invoke ("holod",1);
	}
	private void holod(){
		Game.instance.label.text = Localization.getText("step7");
		GameObject.Find("holodilnik_open").GetComponent<BoxCollider2D>().enabled=true;
		Destroy(gameObject,0.1f);
		}
}
