using UnityEngine;
using UnityEngine.UI;

public class Prestige : MonoBehaviour
{
    
    public Button prestigeButton;
    public GameObject prestigeLock;

    public GameObject prestigePrompt;
    public GameObject contractButton; //used to hide contracts not accessible until later in game
    public GameObject xpExchangeButton; //same as above

    public int prestigeLevel;// prestige level assigned on first prestige class

    // if experience level if not equal 30 than cannot prestige formerly locks button
    private void Update()
    {
        // Prestige is only possible at exactly level 30; the lock image is hidden then but is
        // shown again only by prestigeButtonClick.
        if(gameObject.GetComponent<ExperinceBar>().level == 30)
        {
            prestigeButton.interactable = true;
            prestigeLock.SetActive(false);
        }
        else
        {
            prestigeButton.interactable = false;
        }

        //if met conditions activates contract button to be visable
        if (prestigeLevel >= 4)
        {
            // These buttons are only ever shown here, never hidden again, so they stay visible
            // once the level is reached.
            contractButton.SetActive(true);
        }

        //if met conditions activate button to be visable
        if (prestigeLevel >= 5)
        {
            xpExchangeButton.SetActive(true);
        }
    }

    // Prestige button prompt, used to confirm you want to prestige since lots of things are reset when you prestige
    public void prestigeButtonClickPrompt()
    {
        // Only opens the prompt; the reset itself runs from prestigeButtonClick.
        prestigePrompt.SetActive(true);
    }

    // if you do want to prestige, this part is run
    public void prestigeButtonClick()
    {
        //adds level level for further use
        prestigeLevel = prestigeLevel + 1;

        //resets experince level
        gameObject.GetComponent<ExperinceBar>().wCutExperince = 0;

        //resets peons, tree type levels, and lumberjacks
        gameObject.GetComponent<LumberHouse>().peons = 0;
        // Setting treeUpgrade back to 0 makes the Oak buy the only tree purchase open again.
        gameObject.GetComponent<LumberHouse>().treeUpgrade = 0;
        gameObject.GetComponent<LumberHouse>().lumberJacks = 0;

        // lock buttons back to their original lock state
        gameObject.GetComponent<LumberHouse>().lockOak.SetActive(true);
        gameObject.GetComponent<LumberHouse>().lockTeak.SetActive(true);
        gameObject.GetComponent<LumberHouse>().lockWillow.SetActive(true);
        gameObject.GetComponent<LumberHouse>().lockMaple.SetActive(true);
        gameObject.GetComponent<LumberHouse>().lockYew.SetActive(true);
        gameObject.GetComponent<LumberHouse>().lockPeon.SetActive(true);
        gameObject.GetComponent<LumberHouse>().lockLumberJack.SetActive(true);

        // locks buying buttons back to not purchased state not can you purschase them back again
        gameObject.GetComponent<LumberHouse>().treeBought.interactable = false;
        gameObject.GetComponent<LumberHouse>().treeTeakBought.interactable = false;
        gameObject.GetComponent<LumberHouse>().treeWillowBought.interactable = false;
        gameObject.GetComponent<LumberHouse>().peonBought.interactable = false;
        gameObject.GetComponent<LumberHouse>().lumberJackButton.interactable = false;
        gameObject.GetComponent<LumberHouse>().treeMapleBought.interactable = false;
        gameObject.GetComponent<LumberHouse>().treeYewBought.interactable = false;

        // affects chop
        gameObject.GetComponent<ExperinceBar>().treeType = 0;
        // Level goes back to 1 so the level 30 check in Update fails and the button turns off on
        // the next frame.
        gameObject.GetComponent<ExperinceBar>().level = 1;

        //resets upgrade axe to 0 stage
        gameObject.GetComponent<Blacksmith>().axeUpgrade = 0;
        // Lumber and coin totals are not reset, and neither is lumberAutoBonus, so those carry
        // over.
        gameObject.GetComponent<Blacksmith>().peonAutoUpgrade = 0;
        
        //locks upgrades that are not purchased
        gameObject.GetComponent<Blacksmith>().axe1Lock.SetActive(true);
        gameObject.GetComponent<Blacksmith>().axe2Lock.SetActive(true);
        gameObject.GetComponent<Blacksmith>().axe3Lock.SetActive(true);
        gameObject.GetComponent<Blacksmith>().peonLock1.SetActive(true);
        gameObject.GetComponent<Blacksmith>().peonLock2.SetActive(true);
        gameObject.GetComponent<Blacksmith>().peonLock3.SetActive(true);

        //locks purschases back to may not purchase state
        gameObject.GetComponent<Blacksmith>().axe1.interactable = false;
        gameObject.GetComponent<Blacksmith>().axe2.interactable = false;
        gameObject.GetComponent<Blacksmith>().axe3.interactable = false;
        gameObject.GetComponent<Blacksmith>().peonLumber1.interactable = false;
        gameObject.GetComponent<Blacksmith>().peonLumber2.interactable = false;
        gameObject.GetComponent<Blacksmith>().peonLumber3.interactable = false;

        //locks prestige button until further use
        prestigeLock.SetActive(true);
    }
}
