/*
 * Steps through three cream choices with left and right buttons, keeping one object active and
 * playing a sound on each press. Both handlers change the shared step counter and call nextcup,
 * which picks the visible object and sets which buttons are enabled.
 */
using UnityEngine;

public class cream : MonoBehaviour
{
    public GameObject[] cups;

    public MButton left;
    public MButton right;
    public MSound snd;
    int step = 0;
    // Use this for initialization
    void Start()
    {
        left.enable = false;
    }
    void FixedUpdate()
    {
        right.onClick = (MButton a) =>
        {
            snd.play(0);
            step++;
            nextcup();
        };
        
        left.onClick = (MButton a) =>
        {
            snd.play(0);
            step--;
            nextcup();

        };
    }
    void nextcup()
    {
        switch (step)
        {
            case 0:
                cups[0].SetActive(true);
                cups[1].SetActive(false);
                left.enable = false;
                break;
            // Step 1 is reached from step 0 or step 2, so both buttons must be enabled again here.
            case 1:
                cups[0].SetActive(false);
                cups[1].SetActive(true);
                cups[2].SetActive(false);
                right.enable = true;
                left.enable = true;
                break;
            case 2:
                cups[1].SetActive(false);
                cups[2].SetActive(true);
                right.enable = false;
                break;
        }
    }
}
