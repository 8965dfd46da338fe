/*
 * Puts the game back to its starting values by writing directly into the components on the
 * gameManager object. It covers prestige, XP, level and tree type, worker counts, coins and
 * lumber, blacksmith tiers and played time. Every lock overlay is shown again and every purchase
 * button is disabled. It keeps no state of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameReset : MonoBehaviour
{
    public GameObject gameManager;
   
    public void ResetGame()
    {
        gameManager.GetComponent<Prestige>().prestigeLevel = 0;
        // Only the real XP is zeroed. ExperinceBar.Update then counts wCutExperinceProgress down
        // by one per frame until it also reaches 0.
        gameManager.GetComponent<ExperinceBar>().wCutExperince = 0;
        gameManager.GetComponent<LumberHouse>().peons = 0;
        gameManager.GetComponent<LumberHouse>().treeUpgrade = 0;
        gameManager.GetComponent<LumberHouse>().lumberJacks = 0;
        gameManager.GetComponent<LumberHouse>().lockOak.SetActive(true);
        gameManager.GetComponent<LumberHouse>().lockTeak.SetActive(true);
        gameManager.GetComponent<LumberHouse>().lockWillow.SetActive(true);
        gameManager.GetComponent<LumberHouse>().lockMaple.SetActive(true);
        gameManager.GetComponent<LumberHouse>().lockYew.SetActive(true);
        gameManager.GetComponent<LumberHouse>().lockPeon.SetActive(true);
        gameManager.GetComponent<LumberHouse>().lockLumberJack.SetActive(true);
        gameManager.GetComponent<LumberHouse>().treeBought.interactable = false;
        gameManager.GetComponent<LumberHouse>().treeTeakBought.interactable = false;
        gameManager.GetComponent<LumberHouse>().treeWillowBought.interactable = false;
        gameManager.GetComponent<LumberHouse>().peonBought.interactable = false;
        gameManager.GetComponent<LumberHouse>().lumberJackButton.interactable = false;
        gameManager.GetComponent<LumberHouse>().treeMapleBought.interactable = false;
        gameManager.GetComponent<LumberHouse>().treeYewBought.interactable = false;
        gameManager.GetComponent<ExperinceBar>().treeType = 0;
        // With level 1 and XP 0, WCLevel works from the first threshold of 230 on its next Update.
        gameManager.GetComponent<ExperinceBar>().level = 1;
        gameManager.GetComponent<Coin>().coinNumber = 0;
        gameManager.GetComponent<Lumber>().lumberNumber = 0;
        gameManager.GetComponent<Blacksmith>().axeUpgrade = 0;
        gameManager.GetComponent<Blacksmith>().peonAutoUpgrade = 0;
        // These mirror what Blacksmith.Awake does. With the level back at 1, Blacksmith.Update
        // reopens the tiers only when their unlock levels are reached again.
        gameManager.GetComponent<Blacksmith>().axe1Lock.SetActive(true);
        gameManager.GetComponent<Blacksmith>().axe2Lock.SetActive(true);
        gameManager.GetComponent<Blacksmith>().axe3Lock.SetActive(true);
        gameManager.GetComponent<Blacksmith>().peonLock1.SetActive(true);
        gameManager.GetComponent<Blacksmith>().peonLock2.SetActive(true);
        gameManager.GetComponent<Blacksmith>().peonLock3.SetActive(true);
        gameManager.GetComponent<Blacksmith>().axe1.interactable = false;
        gameManager.GetComponent<Blacksmith>().axe2.interactable = false;
        gameManager.GetComponent<Blacksmith>().axe3.interactable = false;
        gameManager.GetComponent<Blacksmith>().peonLumber1.interactable = false;
        gameManager.GetComponent<Blacksmith>().peonLumber2.interactable = false;
        gameManager.GetComponent<Blacksmith>().peonLumber3.interactable = false;
        gameManager.GetComponent<Prestige>().prestigeLock.SetActive(true);
        // Played time is cleared field by field.
        gameManager.GetComponent<Statistics>().playedHours = 0;
        gameManager.GetComponent<Statistics>().playedMinutes = 0;
        gameManager.GetComponent<Statistics>().playedSeconds = 0;
        gameManager.GetComponent<Statistics>().playedMilliseconds = 0;

    }
  
}
