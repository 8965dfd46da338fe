/*
 * Shows prestige rewards as five bars and five boxes, driven by the prestigeLevel of the Prestige
 * component on gamemanager. Start empties every bar. Each frame, Update grows bar n and starts
 * timer n for every n up to the current prestige level. Each timer waits 1.75 seconds, then paints
 * box n opaque white, so a box lights up shortly after its bar starts filling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PrestigeRewardsUI : MonoBehaviour
{
    public GameObject gamemanager;
    public Image prestigeRewardBar1;
    public Image prestigeRewardBar2;
    public Image prestigeRewardBar3;
    public Image prestigeRewardBar4;
    public Image prestigeRewardBar5;

    public Image prestigeBox1;
    public Image prestigeBox2;
    public Image prestigeBox3;
    public Image prestigeBox4;
    public Image prestigeBox5;

    

    // Start is called before the first frame update
    void Start()
    {
        // Zeroing here makes every fill start empty, whatever fill the bars had in the scene.
        prestigeRewardBar1.fillAmount = 0;
        prestigeRewardBar2.fillAmount = 0;
        prestigeRewardBar3.fillAmount = 0;
        prestigeRewardBar4.fillAmount = 0;
        prestigeRewardBar5.fillAmount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // These checks stack: at prestige level 3, bars 1 to 3 grow each frame while bars 4 and 5
        // stay empty.
        if (gamemanager.GetComponent<Prestige>().prestigeLevel >= 1)
        {
            // Unity clamps fillAmount to the range 0 to 1, so at 0.01 per frame a bar is full
            // after 100 frames and later additions change nothing.
            prestigeRewardBar1.fillAmount = prestigeRewardBar1.fillAmount + .01f;
            // A new timer starts on every frame this holds. The first to finish sets the color,
            // and later ones set the same value again.
            StartCoroutine(RankUpTimer1());
        }

        if (gamemanager.GetComponent<Prestige>().prestigeLevel >= 2)
        {
            prestigeRewardBar2.fillAmount = prestigeRewardBar2.fillAmount + .01f;
            StartCoroutine(RankUpTimer2());
        }

        if (gamemanager.GetComponent<Prestige>().prestigeLevel >= 3)
        {
            prestigeRewardBar3.fillAmount = prestigeRewardBar3.fillAmount + .01f;
            StartCoroutine(RankUpTimer3());
        }

        if (gamemanager.GetComponent<Prestige>().prestigeLevel >= 4)
        {
            prestigeRewardBar4.fillAmount = prestigeRewardBar4.fillAmount + .01f;
            StartCoroutine(RankUpTimer4());
        }

        if (gamemanager.GetComponent<Prestige>().prestigeLevel >= 5)
        {
            prestigeRewardBar5.fillAmount = prestigeRewardBar5.fillAmount + .01f;
            StartCoroutine(RankUpTimer5());

        }






    }

    IEnumerator RankUpTimer1()
    {
        yield return new WaitForSeconds(1.75f);
        // Opaque white replaces whatever tint the box had before.
        prestigeBox1.color = new Color32(255, 255, 255, 255);

    }

    IEnumerator RankUpTimer2()
    {
        yield return new WaitForSeconds(1.75f);
        prestigeBox2.color = new Color32(255, 255, 255, 255);

    }

    IEnumerator RankUpTimer3()
    {
        yield return new WaitForSeconds(1.75f);
        prestigeBox3.color = new Color32(255, 255, 255, 255);

    }

    IEnumerator RankUpTimer4()
    {
        yield return new WaitForSeconds(1.75f);
        prestigeBox4.color = new Color32(255, 255, 255, 255);

    }

    IEnumerator RankUpTimer5()
    {
        yield return new WaitForSeconds(1.75f);
        prestigeBox5.color = new Color32(255, 255, 255, 255);

    }
}
