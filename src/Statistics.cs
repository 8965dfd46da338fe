/*
 * Each frame shows the peon and lumberjack counts and total clicks, and advances a played-time
 * counter kept in hours, minutes, seconds and hundredths, which SaveLoad saves and restores.
 */
using UnityEngine;
using UnityEngine.UI;

public class Statistics : MonoBehaviour {

    public Text peonsText;
    public Text lumberJacksText;
    public Text totalClicksText;
    public Text totalTimePlayedText;
    public int totalClicks;
    public int totalXP;
    public float playedHours;
    public float playedMinutes;
    public float playedSeconds;
    public float playedMilliseconds;
    public float totalTimePlayed;


    // Update is called once per frame
    void Update () {

        peonsText.text = gameObject.GetComponent<LumberHouse>().peons.ToString();
        lumberJacksText.text = gameObject.GetComponent<LumberHouse>().lumberJacks + " / 50";
        totalClicksText.text = totalClicks.ToString();

        // Hundredths reach 100 once per second of frame time; the second then ticks, and 59 rolls
        // into the next minute with seconds reset to 0.
        if (playedMilliseconds >= 100)
        {
            if (playedSeconds >= 59)
            {
                playedMinutes = playedMinutes + 1;
                playedSeconds = 0;
            }
            else if (playedSeconds >= 0)
            {
                playedSeconds = playedSeconds + 1;
            }
            



            playedMilliseconds = 0;

            if (playedMinutes >= 60)
            {
                playedHours = playedHours + 1;
                playedMinutes = 0;
            }
        }

        // deltaTime is in seconds, so multiplying by 100 gives hundredths; for example a 0.02 s
        // frame adds 2.
        playedMilliseconds = playedMilliseconds + (Time.deltaTime * 100);
        


        // Minutes and seconds are shown with two digits, e.g. "1:05:03".
        totalTimePlayedText.text = string.Format("{0}:{1:00}:{2:00}", playedHours, playedMinutes, playedSeconds);


    }
}
