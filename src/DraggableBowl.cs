/*
 * Lets the bowl be dragged with the mouse while the game is not paused. Dropping it inside a fixed
 * rectangle destroys it, hides the open fridge object, enables the timer and shows the next step
 * text. Dropping it anywhere else sends it back to where the drag began. The drag records the last
 * position in oX and oY, and mouse-up tests those values.
 */
using UnityEngine;

public class DraggableBowl : MScene
{
    Vector3 beginPosition;
    bool startMoving;
    float oX;
    float oY;
    float sX;
    float sY;
    int numStep; 
    // Use this for initialization
    void Start()
    {
        beginPosition = this.transform.position;
    }

    void OnMouseDrag()
    {
        if (!MApplication.instance.pause)
        {
            if (!startMoving)
            {
                beginPosition = this.transform.position;
                startMoving = true;
            }

            renderer.sortingLayerName = "ui";

            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Sets z to -1 instead of using the depth that ScreenToWorldPoint returns.
            pos.z = -1;
            transform.position = pos;

            oX = transform.position.x;
            oY = transform.position.y;
        }
    }
    void OnMouseUp() {
        // The drop zone is x from -13.6 to -8.6 and y from -2.25 to 3.56, so a release at (-10, 0)
        // succeeds.
        if (oY < 3.56f && oY > -2.25f && oX > -13.6f && oX < -8.6f)
        {
            Destroy(this.gameObject);
            GameObject.Find("holodilnik_open").GetComponent<BoxCollider2D>().enabled=false;
            GameObject.Find("holodilnik_open").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("timer").GetComponent<BoxCollider2D>().enabled = true;
            Game.instance.label.text = Localization.getText("step6");
        }
            
        else 
            transform.position = beginPosition;
    }
}
