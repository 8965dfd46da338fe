/*
 * Moves barProgress one step per frame toward barFinish and shows it in theBar as a fill of
 * barProgress/100, so a value of 100 fills the bar; the speed depends on frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmoothBarScript : MonoBehaviour {

    public int barProgress;
    public int barFinish;
    public Image theBar;

	// Use this for initialization
	void Start () {
        theBar.fillAmount = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(barProgress < barFinish)
        {
            barProgress += 1;
            theBar.fillAmount = barProgress/100.0f;
        }

        if (barProgress > barFinish)
        {
            barProgress -= 1;
            theBar.fillAmount = barProgress / 100.0f;
        }
    }
}
