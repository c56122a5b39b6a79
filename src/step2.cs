/*
 * Changes the bowl sprite each frame from static flags. water shows the water sprite and the step3
 * text. cream shows a flavour sprite picked from Game's ice flags, re-enables the holodilnik_open
 * collider and shows the step4 text.
 */
using UnityEngine;

public class step2 : MonoBehaviour {
	
	public SpriteRenderer bow;
	public BoxCollider2D holodilnik;
	public static bool water=false;
	public static bool cream;
	
	void Start () {
		bow = GameObject.Find("bowl").GetComponent<SpriteRenderer>();
		holodilnik =	GameObject.Find("holodilnik_open").GetComponent<BoxCollider2D>();
	}
	
	void Update () {
		if (water==true){
			bow.sprite = Resources.Load<Sprite>("bowl_water");
			water=false;
			Game.instance.label.text = Localization.getText("step3");
			}
		
			// Each cream branch clears cream, so only the first ice flag that is set takes effect
			// in a given frame.
			if (cream==true && Game.instance.ice1==true){
			bow.sprite = Resources.Load<Sprite>("bowl_massa_strawberry");
			cream=false;
			holodilnik.enabled=true;
				Game.instance.label.text = Localization.getText("step4");
			}
			
			
			if (cream==true && Game.instance.ice2==true){
				bow.sprite = Resources.Load<Sprite>("bowl_massa_banana");
				cream=false;
				holodilnik.enabled=true;
				Game.instance.label.text = Localization.getText("step4");
			}
			
			if (cream==true && Game.instance.ice3==true){
				bow.sprite = Resources.Load<Sprite>("bowl_massa_vanilla");
				cream=false;
				holodilnik.enabled=true;
				Game.instance.label.text = Localization.getText("step4");
			}
	}
}
