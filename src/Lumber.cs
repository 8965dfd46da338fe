using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class Lumber : MonoBehaviour
{
    public int lumberNumber;
    public int lumberNumberGotten;
    public int lumberAutoBonus;

    public float fadeOut;

	//xpgainedtext and lumbergainedtext will be on bottom corner of main treess
    public Text xpGainedText;
    public Text lumberGained;
    public Text lumberNumberText;

    public Button tree;
    public GameObject mainTree;
    public GameObject gameManager;

    // ienumerators for how long main screen will say how much lumber gained or how much xp gained by chopping tree

    IEnumerator XPGained(float delay)
    {
        yield return new WaitForSeconds(delay);
        xpGainedText.text = string.Empty;
    }
    /// <summary>
    /// Each click stops the timers of the click before it, so only the last click's window clears
    /// the text and the running total.
    /// </summary>
    IEnumerator LumberGained(float delay)
    {
        yield return new WaitForSeconds(delay);
        lumberGained.text = string.Empty;
        // Reset here as well as cleared text, so clicks landing within one fade window add up in
        // the shown total, and the next click after the window starts again from zero.
        lumberNumberGotten = 0;
    }


    void Start()
    {

        //shows the lumber number when the game starts
        lumberNumberText.text = lumberNumber.ToString();

        //repeats add lumber number function in class every 2 seconds after 1 second
         InvokeRepeating("AddToLumber", 1.0f, 2.0f);

    }

    //to add auto lumber from peons is repeated every 2 seconds
    public void AddToLumber()
    {

        //if peon bought that is upgraded it will add another lumber or adds by lumberAutoBouns From prestige level
        if (GetComponent<Blacksmith>().peonAutoUpgrade == 1)
        {
            // With lumberAutoBonus at 0 no peon tier adds anything, so the bonus must be set above
            // zero before ticks pay out. Example: tier 3 with bonus 2 adds 6 lumber every 2
            // seconds.
            lumberNumber = lumberNumber + 1 * lumberAutoBonus;
        }

        // Tiers are exclusive values, not cumulative flags; any value outside 1 to 3 adds nothing.
        if (GetComponent<Blacksmith>().peonAutoUpgrade == 2)
        {
            lumberNumber = lumberNumber + 2 * lumberAutoBonus;
        }

        if (GetComponent<Blacksmith>().peonAutoUpgrade == 3)
        {
            lumberNumber = lumberNumber + 3 * lumberAutoBonus;
        }
    }

    // Chop tree button function
    public void OnClick()
    {

        // assigning text for xp when clicked and print for 2 seconds to update experince bar

        //xp number is different per tree type so we can have different types of tree functios
        if (GetComponent<ExperinceBar>().treeType == 0)
        {
            xpGainedText.text = "XP: 1+";
        }

        if (GetComponent<ExperinceBar>().treeType == 1)
        {
            xpGainedText.text = "XP: 2+";
        }
        if (GetComponent<ExperinceBar>().treeType == 2)
        {
            xpGainedText.text = "XP: 4+";
        }
        if (GetComponent<ExperinceBar>().treeType == 3)
        {
            xpGainedText.text = "XP: 10+";
        }
        if (GetComponent<ExperinceBar>().treeType == 4)
        {
            xpGainedText.text = "XP: 25+";
        }
        if (GetComponent<ExperinceBar>().treeType == 5)
        {
            xpGainedText.text = "XP: 40+";
        }

        // The text set above is cleared fadeOut seconds later; an unlisted treeType leaves the
        // previous text in place.
        StopAllCoroutines();
        StartCoroutine(XPGained(fadeOut));


        //if axe is not interacted with in upgrade axe+0 else if axe upgrated inteacted once +1 axe upgrade is inteacted twice +2
        // for lumberNumberGotten is used for the lumber gained text to be able to be specific
        if (GetComponent<Blacksmith>().axeUpgrade == 0)
        {
            // Axe tier n adds n+1 lumber per click; values above 3 add nothing from the axe.
            lumberNumber = lumberNumber + 1;
            lumberNumberGotten = lumberNumberGotten + 1;
        }
        if (GetComponent<Blacksmith>().axeUpgrade == 1)
        {
            lumberNumber = lumberNumber + 2;
            lumberNumberGotten = lumberNumberGotten + 2;
        }
        if (GetComponent<Blacksmith>().axeUpgrade == 2)
        {
            lumberNumber = lumberNumber + 3;
            lumberNumberGotten = lumberNumberGotten + 3;
        }
        if (GetComponent<Blacksmith>().axeUpgrade == 3)
        {
            lumberNumber = lumberNumber + 4;
            lumberNumberGotten = lumberNumberGotten + 4;
        }

        //Prestige reward one if condition for prestige reward extra lumber from clicks

        if (mainTree.GetComponent<GoldenTree>().goldenTreeRewardActive == true)
        {
            // Stacks on top of the axe amount and also grants 20 coins. Example: axe tier 2 with
            // the reward active gives 7 lumber per click.
            lumberNumber = lumberNumber + 4;
            lumberNumberGotten = lumberNumberGotten + 4;
            gameManager.GetComponent<Coin>().coinNumber = gameManager.GetComponent<Coin>().coinNumber + 20;
        }


        // The timer is started before the text is written, but it cannot clear earlier than
        // fadeOut seconds, so the new total always shows first.
        StartCoroutine(LumberGained(fadeOut));
        lumberGained.text = "Lumber: " + lumberNumberGotten.ToString() + "+";
    }

    // function for scaling chop tree
    public void OnHold()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {

            // Pressed size is smaller than the released size so the tree visibly shrinks while the
            // mouse button is held.
            tree.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(2f, 2f);
           
        }

        else

        {
            tree.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(2.5f, 2.5f);
        }

        
    }

    void Update()
    {

        

        // assigns lumber number that is update every frame
        lumberNumberText.text = lumberNumber.ToString();


        //rewards for presting rewards (one) prestige level >= 2 additional lumber for peons
        if (gameObject.GetComponent<Prestige>().prestigeLevel >= 2)
        {
            // Only ever raised to 2 here, never lowered, so the bonus stays 2 after it is reached
            // even if prestigeLevel drops.
            lumberAutoBonus = 2;
        }

    }

    // used when loading to resume lumber number after closing game
    public void OnLoadLumber()
    {
        // Refreshes the label right after a load; Update also rewrites it every frame.
        lumberNumberText.text = lumberNumber.ToString();
        

    }
    public void ScaleDownClick()
    {
        tree.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(2f, 2f);
     }

}
