using UnityEngine;

public class holod : MonoBehaviour {
    int clicks=0;
    public GameObject panel;
	// Use this for initialization
	void Start () {
	
	}
    void OnMouseDown()
    {
        // The first click shows this sprite and enables the bowl's collider, the second
        // shows the panel, and later clicks match nothing.
        if (clicks == 0)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bowl").GetComponent<BoxCollider2D>().enabled = true;
            Game.instance.label.text = Localization.getText("step5");
        }
        if (clicks == 1)
        {
            Game.instance.step33.SetActive(true);
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            Destroy(this.gameObject,0.3f);
            Game.instance.panel.SetActive(true);
            Game.instance.label.text = Localization.getText("step8");
        }
        clicks++;
    }
}
