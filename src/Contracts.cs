/*
 * Runs one randomly chosen contract at a time under a countdown and shows its panel, XP reward and
 * progress text. ContractTimerEnds hides the shown panels, draws a contract from 1 to 5, sets its
 * reward as a multiple of the current level, resets its counters and restarts the clock. Update
 * ticks the clock and calls ContractTimerEnds again when it reaches zero. Progress for contracts
 * 2, 3 and 5 comes from ClickProgression and ExperinceBar.AddToXP. ContractConfirm adds the reward
 * to ExperinceBar's XP once the goal is met.
 */
using UnityEngine;
using UnityEngine.UI;

public class Contracts : MonoBehaviour
{
    public int contractNumber;
    public int xpReward;
    public int clickProgress;
    public int clickGoal;
    public int peonProgress;
    public int peonGoal;
    public int jackProgress;
    public int jackGoal;
    public float minutes;
    public float seconds;
    public float milliseconds;
    public float contractTime; 
    public GameObject contract1;
    public Text xpRewardText1;
    public GameObject contract2;
    public Text xpRewardText2;
    public GameObject contract3;
    public Text xpRewardText3;
    public GameObject contract4;
    public Text xpRewardText4;
    public GameObject contract5;
    public Text xpRewardText5;
    public Text contractTimer;
    public Text clickContract;
    public Text peonContract;
    public Text jackContract;


    void Start()
    {
        ContractTimerEnds();
    }

    void Update()
    {

        // milliseconds drains by 100 per second of game time, and each time it runs out one second
        // is taken. When a contract ends, seconds is already 0, so the next one wraps straight to
        // 14:59 and lasts about 899 seconds.
        if (milliseconds <= 0)
        {
            if (seconds <= 0)
            {
                minutes--;
                seconds = 59;
            }
            else if (seconds >= 0)
            {
                seconds--;
            }
            milliseconds = 100;
        }

        milliseconds -= Time.deltaTime * 100;
        contractTimer.text = string.Format("{0}:{1:00}", minutes, seconds);

        // ContractTimerEnds sets minutes back to 15, so this triggers once per countdown.
        if (seconds <= 0 && minutes <= 0)
        {
            ContractTimerEnds();
        }

        clickContract.text = clickProgress + " / " + clickGoal;
        peonContract.text = peonProgress + " / " + peonGoal;
        jackContract.text = jackProgress + " / " + jackGoal;
    }

    public void ContractConfirm()
    {
        // Contracts 1 and 4 take lumber on confirm instead of tracking progress. The others only
        // compare a counter with its goal. The reward is the xpReward fixed when the contract was
        // drawn.
        if (contractNumber == 1 && gameObject.GetComponent<Lumber>().lumberNumber >= 5000)
        {
            gameObject.GetComponent<Lumber>().lumberNumber -= 5000;
            gameObject.GetComponent<ExperinceBar>().wCutExperince += xpReward;
            contract1.SetActive(false);
        }

        if (contractNumber == 2 && clickProgress >= 1000)
        {
            gameObject.GetComponent<ExperinceBar>().wCutExperince += xpReward;
            contract2.SetActive(false);
        }
        if (contractNumber == 3 && peonProgress >= 15000)
        {
            gameObject.GetComponent<ExperinceBar>().wCutExperince += xpReward;
            contract3.SetActive(false);
        }
        if (contractNumber == 4 && gameObject.GetComponent<Lumber>().lumberNumber >= 10000)
        {
            gameObject.GetComponent<Lumber>().lumberNumber -= 10000;
            gameObject.GetComponent<ExperinceBar>().wCutExperince += xpReward;
            contract4.SetActive(false);
        }
        if (contractNumber == 5 && jackProgress >= 35000)
        {
            gameObject.GetComponent<ExperinceBar>().wCutExperince += xpReward;
            contract5.SetActive(false);
        }
     }

    public void ContractTimerEnds()
    {

        // FindGameObjectsWithTag returns only active objects, so this hides whichever contract
        // panels are currently shown.
        GameObject[] shownContracts = GameObject.FindGameObjectsWithTag("Contract");
        foreach (GameObject contract in shownContracts)
        {
            contract.SetActive(false);
        }

        // Integer Random.Range excludes its upper bound, giving 1 to 5.
        contractNumber = Random.Range(1, 6);
        if (contractNumber == 1)
        {
            xpReward = 1000 * gameObject.GetComponent<ExperinceBar>().level;
            contract1.SetActive(true);
            xpRewardText1.text = xpReward + " XP";
        }
        if(contractNumber == 2)
        {
            xpReward = 1000 * gameObject.GetComponent<ExperinceBar>().level;
            clickProgress = 0;
            clickGoal = 1000;
            contract2.SetActive(true);
            xpRewardText2.text = xpReward + " XP";
        }
        if (contractNumber == 3)
        {
            xpReward = 1000 * gameObject.GetComponent<ExperinceBar>().level;
            peonProgress = 0;
            peonGoal = 15000;
            contract3.SetActive(true);
            xpRewardText3.text = xpReward + " XP";
        }
        if (contractNumber == 4)
        {
            // Contract 4 pays three times the rate of the others. At level 10 that is 30000 XP
            // against 10000.
            xpReward = 3000 * gameObject.GetComponent<ExperinceBar>().level;
            xpRewardText4.text = xpReward + " XP";
            contract4.SetActive(true);
        }
        if (contractNumber == 5)
        {
            xpReward = 1000 * gameObject.GetComponent<ExperinceBar>().level;
            jackProgress = 0;
            jackGoal = 35000;
            contract5.SetActive(true);
            xpRewardText5.text = xpReward + " XP";
        }
        minutes = 15;
    }

    public void ClickProgression()
    {
        // Clicks count only while contract 2 is the current one. Otherwise the call does nothing.
        if(contractNumber == 2)
        {
            clickProgress++;
        }
    }
}
