/*
 * After the first prestige, rolls each frame for a rare golden tree event. On a hit, an overlay
 * shows and a reward flag is raised for 20 seconds. A 120-second cooldown follows.
 * goldenTreeActive blocks new rolls for the whole 140 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoldenTree : MonoBehaviour {

    public GameObject gameManager;
    public GameObject goldenTreeOverlay;
    public bool goldenTreeActive = false;
    public bool goldenTreeRewardActive = false;
    public int goldenTreeCooldownTimer = 0;
    public int randomGoldenTreeNumber = 0;

    void Update()
    {
        if(gameManager.GetComponent<Prestige>().prestigeLevel >= 1 && goldenTreeActive == false)
        {
            // Integer Range excludes 4000, so the chance is one in 3999 per frame. At 60 frames
            // per second, that averages about 67 seconds of rolling.
            randomGoldenTreeNumber = Random.Range(1, 4000);
            if (randomGoldenTreeNumber == 539)
            { 
                goldenTreeActive = true;
                goldenTreeOverlay.SetActive(true);
                goldenTreeRewardActive = true;
                StartCoroutine(GoldenTreeTimer());
            }
        }
    }
    IEnumerator GoldenTreeTimer()
    {
        yield return new WaitForSeconds(20);
        goldenTreeOverlay.SetActive(false);
        goldenTreeRewardActive = false;
        StartCoroutine(GoldenTreeCooldown());
    }

    IEnumerator GoldenTreeCooldown()
    {
        yield return new WaitForSeconds(120);
        goldenTreeActive = false;
    }
}
