using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Tree purchases must happen in order: each buy method checks treeUpgrade equals its own step, so
/// buying skips no tier.
/// </summary>
[System.Serializable]
public class LumberHouse : MonoBehaviour
{

    //These ints are for regulating tree type for upgrade on tree type among other things
    public int treeUpgrade;
    public int peons;
    public int lumberJacks;

    // also some buttons but buy and sell. other buttons are in their rightfully class
    public Button treeBought;
    public Button treeTeakBought;
    public Button treeWillowBought;
    public Button peonBought;
    public Button lumberJackButton;
    public Button treeMapleBought;
    public Button treeYewBought;

    //locks for buttons so cannot buy them until certain experince level is reach
    public GameObject lockOak;
    public GameObject lockTeak;
    public GameObject lockPeon;
    public GameObject lockWillow;
    public GameObject lockLumberJack;
    public GameObject lockMaple;
    public GameObject lockYew;

    // function to buy first tree, if(these conidtions are met) adds set of lumber
    // treeType is for chop button to use the type of tree so the right behavior
    public void OnOakTreeBuy()
    {
        // Oak is the first step and needs treeUpgrade 0; after the buy treeUpgrade becomes 1 and
        // treeType moves up by one, keeping the two in step.
        if (treeUpgrade == 0)
        {
            if (GetComponent<Lumber>().lumberNumber >= 500)
            {
                GetComponent<Lumber>().lumberNumber = GetComponent<Lumber>().lumberNumber - 500;
                // treeType is raised rather than set, so it only matches treeUpgrade if both began
                // at 0.
                GetComponent<ExperinceBar>().treeType = GetComponent<ExperinceBar>().treeType + 1;
                treeUpgrade = treeUpgrade + 1;
                treeBought.interactable = false;
            }
        }

    }
    //function for each tree from oak tree to yew tree that follows upgrade pattern of tree

    public void OnTeakTreeBuy ()
    {
        if (treeUpgrade == 1)
        {
            if (GetComponent<Lumber>().lumberNumber >= 2000)
            {
                GetComponent<Lumber>().lumberNumber = GetComponent<Lumber>().lumberNumber - 2000;
                GetComponent<ExperinceBar>().treeType = GetComponent<ExperinceBar>().treeType + 1;
                treeUpgrade = treeUpgrade + 1;
              treeTeakBought.interactable = false;
            }
        }
    }

    public void OnWillowTreeBuy()
    {
        if (treeUpgrade == 2)
        {
            if (GetComponent<Lumber>().lumberNumber >= 3000)
            {
                GetComponent<Lumber>().lumberNumber = GetComponent<Lumber>().lumberNumber - 3000;
                GetComponent<ExperinceBar>().treeType = GetComponent<ExperinceBar>().treeType + 1;
                treeUpgrade = treeUpgrade + 1;
                treeWillowBought.interactable = false;
            }
        }

    }

    public void OnMapleTreeBuy()
    {
        if (treeUpgrade == 3)
        {
            if (GetComponent<Lumber>().lumberNumber >= 6000)
            {
                GetComponent<Lumber>().lumberNumber = GetComponent<Lumber>().lumberNumber - 6000;
                GetComponent<ExperinceBar>().treeType = GetComponent<ExperinceBar>().treeType + 1;
                treeUpgrade = treeUpgrade + 1;
                treeMapleBought.interactable = false;
            }
        }
    }

    public void OnYewTreeBuy()
    {
        if (treeUpgrade == 4)
        {
            if (GetComponent<Lumber>().lumberNumber >= 10000)
            {
                GetComponent<Lumber>().lumberNumber = GetComponent<Lumber>().lumberNumber - 10000;
                GetComponent<ExperinceBar>().treeType = GetComponent<ExperinceBar>().treeType + 1;
                treeUpgrade = treeUpgrade + 1;
                treeYewBought.interactable = false;
            }
        }
    }

    //function to buy peon for manual peon not auto peon at least not yet
    public void OnPeonBuy()
    {
        // Costs coins, not lumber; no upper limit is enforced on peons.
        if (GetComponent<Coin>().coinNumber >= 500)
        {
            GetComponent<Coin>().coinNumber = GetComponent<Coin>().coinNumber - 500;
            peons = peons + 1;
        }

    }

    public void OnLumberJackBuy()
    {

        //assigns peons to lumberJack by converting one peon to a lumberjack
        // lumberjacks have ability to click tree faster, so can use button time to call onclick function to lumber
        //AKA autoclicker
        if (GetComponent<Coin>().coinNumber >= 5000 && peons >= 1)
        {
            GetComponent<Coin>().coinNumber = GetComponent<Coin>().coinNumber - 5000;
            peons = peons - 1;
            lumberJacks = lumberJacks + 1;
        }
    }
    void Update()
    {
        //bools and interactivity for buttons
        if (GetComponent<ExperinceBar>().level >= 3)
        {
            treeBought.interactable = true;
            lockOak.SetActive(false);
         }

        if (GetComponent<ExperinceBar>().level >= 5)
        {
            peonBought.interactable = true;
            lockPeon.SetActive(false);
        }

        // Each later tree also needs the previous tree bought, so its button does not open before
        // the earlier tier.
        if (GetComponent<ExperinceBar>().level >= 10 && (treeUpgrade >= 1))
        {
            treeTeakBought.interactable = true;
            lockTeak.SetActive(false);
        }

        if (GetComponent<ExperinceBar>().level >= 16 && (treeUpgrade >= 2))
        {
            treeWillowBought.interactable = true;
            lockWillow.SetActive(false);
        }

        if (GetComponent<ExperinceBar>().level >= 18)
        {
            lumberJackButton.interactable = true;
            lockLumberJack.SetActive(false);
        }

        if (GetComponent<ExperinceBar>().level >= 22 && (treeUpgrade >= 3))
        {
            treeMapleBought.interactable = true;
            lockMaple.SetActive(false);
        }

        if (GetComponent<ExperinceBar>().level >= 25 && (treeUpgrade >= 4))
        {
            treeYewBought.interactable = true;
            lockYew.SetActive(false);
        }

        //if condition for tree upgrade not the buying of tree (only when experince level is required to buy another tree type)
        if (treeUpgrade == 1)
        {
            // Runs after the unlock checks above, so these lines override any re-enable done
            // earlier in the same frame for trees already bought.
            treeBought.interactable = false;

            if (GetComponent<ExperinceBar>().level >= 10)
            {
                //unlocks button for tree type
                treeTeakBought.interactable = true;
            }
        }
        if (treeUpgrade == 2)
        {
            treeBought.interactable = false;
            treeTeakBought.interactable = false;

            if (GetComponent<ExperinceBar>().level >= 16)
            {
                treeWillowBought.interactable = true;
            }
        }

        if (treeUpgrade == 3)
        {
            treeBought.interactable = false;
            treeTeakBought.interactable = false;
            treeWillowBought.interactable = false;

            if (GetComponent<ExperinceBar>().level >= 22)
            {
                treeMapleBought.interactable = true;
            }
        }

        if (treeUpgrade == 4)
        {
            treeBought.interactable = false;
            treeTeakBought.interactable = false;
            treeWillowBought.interactable = false;
            treeMapleBought.interactable = false;

            if (GetComponent<ExperinceBar>().level >= 25)
            {
                treeYewBought.interactable = true;
            }
        }

        if (treeUpgrade == 5)
        {
            treeBought.interactable = false;
            treeTeakBought.interactable = false;
            treeWillowBought.interactable = false;
            treeMapleBought.interactable = false;
            treeYewBought.interactable = false;


        }

        // Checked last so it wins over the level 18 unlock; at 50 or more lumberjacks the button
        // stays disabled.
        if (lumberJacks >= 50)
        {
            lumberJackButton.interactable = false;
        }

    }
   
}
