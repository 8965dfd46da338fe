/*
 * Tracks woodcutting XP and level up to 30. XP comes from clicks through WCBar and from a
 * once-per-second income from LumberHouse worker counts through AddToXP. Update moves a display
 * counter toward the real XP by one unit per frame and writes the texts. It then calls WCLevel,
 * which turns XP into levels, and BarFilled, which draws the bar. Each threshold appears in both
 * WCLevel and BarFilled, and the two lists must match. Blacksmith, Contracts and Completionist
 * read level or treeType, and Contracts adds rewards to wCutExperince.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ExperinceBar : MonoBehaviour {
    
    /// <summary>
    /// XP within the current level, not a lifetime total. WCLevel subtracts each threshold it
    /// passes, and leftover XP carries into the next level.
    /// </summary>
    public float wCutExperince = 0;
    public GameObject xPBar;
    public GameObject mainTree;
    /// <summary>
    /// Animated copy of wCutExperince, used only for the bar fill. It steps by 1 per frame and is
    /// zeroed on each level-up, so the bar empties and then climbs toward the leftover XP.
    /// </summary>
    public int wCutExperinceProgress = 0;
    /// <summary>
    /// Threshold of the current level, shown in the XP text. It is 0 at level 30.
    /// </summary>
    public int toLevel=0;
    public int level;
    public Text textLevel;
    public Text Experince;
    /// <summary>
    /// Chooses the XP per click in WCBar, from 0 to 5.
    /// </summary>
    public int treeType = 0;
    public AudioSource levelUpSound;
    /// <summary>
    /// Doubles the treeType 5 click reward.
    /// </summary>
    public bool yewBonus;

    /// <summary>
    /// Divides the animated progress by the current level's threshold to get a fill between 0 and
    /// 1. For example, level 3 with progress 194 gives 194 / 388 = 0.5. A level outside 1 to 30
    /// leaves the fill unchanged.
    /// </summary>
    public void BarFilled()
    {
        if (level == 1)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /230f;
        }
        if (level == 2)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress / 299f;
        }
        if (level == 3)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /388f;
        }
        if (level == 4)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress / 504f;
        }
        if (level == 5)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /655f;
        }
        if (level == 6)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /852f;
        }
        if (level == 7)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /1108f;
        }
        if (level == 8)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /1440f;
        }
        if (level == 9)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /1872f;
        }
        if (level == 10)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /2434f;
        }
        if (level == 11)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /3164f;
        }
        if (level == 12)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /4113f;
        }
        if (level == 13)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /5377f;
        }
        if (level == 14)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /6990f;
        }
        if (level == 15)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /9087f;
        }
        if (level == 16)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /11813f;
        }
        if (level == 17)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /15357f;
        }
        if (level == 18)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /19964f;
        }
        if (level == 19)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /25952f;
        }
        if (level == 20)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /33739f;
        }
        if (level == 21)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /43860f;
        }
        if (level == 22)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /57018f;
        }
        if (level == 23)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /74124f;
        }
        if (level == 24)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /96361f;
        }
        if (level == 25)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /125270f;
        }
        if (level == 26)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /162851f;
        }
        if (level == 27)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /211707f;
        }
        if (level == 28)
        {
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /275219f;
        }
        if (level == 29)
        {
            // Last real threshold. Passing it in WCLevel moves the level to 30.
            xPBar.GetComponent<Image>().fillAmount = wCutExperinceProgress /357785f;
        }
        // Level 30 has no threshold, so the bar stays full.
        if (level == 30)
        {
            xPBar.GetComponent<Image>().fillAmount = 1f;
        }

    }
    //Add experince amount
    public void WCBar()
    {
        // Every call counts as a click in Statistics, even for a treeType that matches no branch
        // below and grants nothing.
        gameObject.GetComponent<Statistics>().totalClicks++;
        // XP per click is 1, 2, 4, 10, 25 and 75 for treeType 0 to 5.
        if (treeType == 0)
        {
            wCutExperince += 1;
        }
        if (treeType == 1)
        {
            wCutExperince += 2;
        }
        if (treeType == 2)
        {
            wCutExperince += 4;
        }
        if (treeType == 3)
        {
            wCutExperince += 10;
        }
        if (treeType == 4)
        {
            wCutExperince += 25;
        }
        if (treeType == 5)
        {
            wCutExperince += 75;
            // With the bonus, a click at treeType 5 gives 150 XP.
            if (yewBonus)
            {
                wCutExperince += 75;
            }
        }

    }

	void Start () {
		// Only a fresh state with no XP and level 0 is moved to level 1. A level already set, for
		// example in the inspector, is kept.
		if(wCutExperince == 0 && level == 0)
        {
            level = 1;
            toLevel = 230;
        }

        // AddToXP is found by name and runs first after one second, then every second, so renaming
        // it breaks this call.
        InvokeRepeating("AddToXP", 1.0f, 1.0f);
        // One-off peon payout at start, the same amount AddToXP grants each second for peons.
        wCutExperince += 1 * gameObject.GetComponent<LumberHouse>().peons;
    }

    void Update()
    {
        // Moves the displayed progress one unit per frame, so a large gain fills in gradually. At
        // 60 frames per second, a gain of 120 takes 2 seconds.
        if (wCutExperinceProgress < wCutExperince)
        {
            wCutExperinceProgress++;
        }
        if (wCutExperinceProgress > wCutExperince)
        {
            wCutExperinceProgress--;
        }

        // The texts are written before WCLevel runs, so for one frame after a level-up they still
        // show the old XP and threshold.
        Experince.text = wCutExperince + " / " + toLevel.ToString();
        textLevel.text = level.ToString();
        WCLevel();
        BarFilled();
        // Update only ever sets yewBonus to true.
        if(gameObject.GetComponent<Prestige>().prestigeLevel >= 2)
        {
            yewBonus = true;
        }
    }

    public void AddToXP()
    {
        // Per second, each peon gives 1 XP and each lumberjack 20. With 10 peons and 2 lumberjacks
        // that is 50 XP.
        wCutExperince += 1 * gameObject.GetComponent<LumberHouse>().peons;
        wCutExperince += 20 * gameObject.GetComponent<LumberHouse>().lumberJacks;
        // The same amounts count toward contract 3 or 5 progress while that contract is the
        // current one.
        if (gameObject.GetComponent<Contracts>().contractNumber == 3)
        {
            gameObject.GetComponent<Contracts>().peonProgress += 1 * gameObject.GetComponent<LumberHouse>().peons;
        }
        if (gameObject.GetComponent<Contracts>().contractNumber == 5)
        {
            gameObject.GetComponent<Contracts>().jackProgress += 20 * gameObject.GetComponent<LumberHouse>().lumberJacks;
        }
    }

    public void WCLevel()
    {
        // Sets the level-1 threshold first so level 1 displays 230. Each block below overwrites it
        // for its own level.
        toLevel = 230;
        // The blocks run in order, and each reads the level the previous block may have just set,
        // so one call can pass several levels. For example, at level 1 with 600 XP, 230 is taken,
        // leaving 370 at level 2. Then 299 is taken, leaving 71 at level 3, which is under 388, so
        // it stops.
        if (level == 1 && wCutExperince >= 230)
        {
            wCutExperince -= 230;
            // Zeroing the animated progress makes the bar restart from empty after a level-up.
            wCutExperinceProgress = 0;
            level = 2;
        }
        if (level == 2)
        {
            toLevel = 299;
            if (wCutExperince >= 299)
            {
                wCutExperince -= 299;
                wCutExperinceProgress = 0;
                level = 3;
            }
        }
        if (level == 3)
        {
            toLevel = 388;
            if (wCutExperince >= 388)
            {
                wCutExperince -= 388;
                wCutExperinceProgress = 0;
                level = 4;
            }
        }
        if (level == 4)
        {
            toLevel = 504;
            if (wCutExperince >= 504)
            {
                wCutExperince -= 504;
                wCutExperinceProgress = 0;
                level = 5;
            }
        }
        if (level == 5)
        {
            toLevel = 655;
            if (wCutExperince >= 655)
            {
                wCutExperince -= 655;
                wCutExperinceProgress = 0;
                level = 6;
            }
        }
        if (level == 6)
        {
            toLevel = 852;
            if (wCutExperince >= 852)
            {
                wCutExperince -= 852;
                wCutExperinceProgress = 0;
                level = 7;
            }
        }
        if (level == 7)
        {
            toLevel = 1108;
            if (wCutExperince >= 1108)
            {
                wCutExperince -= 1108;
                wCutExperinceProgress = 0;
                level = 8;
            }
        }
        if (level == 8)
        {
            toLevel = 1440;
            if (wCutExperince >= 1440)
            {
                wCutExperince -= 1440;
                wCutExperinceProgress = 0;
                level = 9;
            }
        }
        if (level == 9)
        {
            toLevel = 1872;
            if (wCutExperince >= 1872)
            {
                wCutExperince -= 1872;
                wCutExperinceProgress = 0;
                level = 10;
            }
        }
        if (level == 10)
        {
            toLevel = 2434;
            if (wCutExperince >= 2434)
            {
                wCutExperince -= 2434;
                wCutExperinceProgress = 0;
                level = 11;
            }
        }
        if (level == 11)
        {
            toLevel = 3164;
            if (wCutExperince >= 3164)
            {
                wCutExperince -= 3164;
                wCutExperinceProgress = 0;
                level = 12;
            }
        }
        if (level == 12)
        {
            toLevel = 4113;
            if (wCutExperince >= 4113)
            {
                wCutExperince -= 4113;
                wCutExperinceProgress = 0;
                level = 13;
            }
        }
        if (level == 13)
        {
            toLevel = 5377;
            if (wCutExperince >= 5377)
            {
                wCutExperince -= 5377;
                wCutExperinceProgress = 0;
                level = 14;
            }
        }
        if (level == 14)
        {
            toLevel = 6990;
            if (wCutExperince >= 6990)
            {
                wCutExperince -= 6990;
                wCutExperinceProgress = 0;
                level = 15;
            }
        }
        if (level == 15)
        {
            toLevel = 9087;
            if (wCutExperince >= 9087)
            {
                wCutExperince -= 9087;
                wCutExperinceProgress = 0;
                level = 16;
            }
        }
        if (level == 16)
        {
            toLevel = 11813;
            if (wCutExperince >= 11813)
            {
                wCutExperince -= 11813;
                wCutExperinceProgress = 0;
                level = 17;
            }
        }
        if (level == 17)
        {
            toLevel = 15357;
            if (wCutExperince >= 15357)
            {
                wCutExperince -= 15357;
                wCutExperinceProgress = 0;
                level = 18;
            }
        }
        if (level == 18)
        {
            toLevel = 19964;
            if (wCutExperince >= 19964)
            {
                wCutExperince -= 19964;
                wCutExperinceProgress = 0;
                level = 19;
            }
        }
        if (level == 19)
        {
            toLevel = 25952;
            if (wCutExperince >= 25952)
            {
                wCutExperince -= 25952;
                wCutExperinceProgress = 0;
                level = 20;
            }
        }
        // Thresholds grow by about 1.3 times per level, for example 25952 to 33739.
        if (level == 20)
        {
            toLevel = 33739;
            if (wCutExperince >= 33739)
            {
                wCutExperince -= 33739;
                wCutExperinceProgress = 0;
                level = 21;
            }
        }
        if (level == 21)
        {
            toLevel = 43860;
            if (wCutExperince >= 43860)
            {
                wCutExperince -= 43860;
                wCutExperinceProgress = 0;
                level = 22;
            }
        }
        if (level == 22)
        {
            toLevel = 57018;
            if (wCutExperince >= 57018)
            {
                wCutExperince -= 57018;
                wCutExperinceProgress = 0;
                level = 23;
            }
        }
        if (level == 23)
        {
            toLevel = 74124;
            if (wCutExperince >= 74124)
            {
                wCutExperince -= 74124;
                wCutExperinceProgress = 0;
                level = 24;
            }
        }
        if (level == 24)
        {
            toLevel = 96361;
            if (wCutExperince >= 96361)
            {
                wCutExperince -= 96361;
                wCutExperinceProgress = 0;
                level = 25;
            }
        }
        if (level == 25)
        {
            toLevel = 125270;
            if (wCutExperince >= 125270)
            {
                wCutExperince -= 125270;
                wCutExperinceProgress = 0;
                level = 26;
            }
        }
        if (level == 26)
        {
            toLevel = 162851;
            if (wCutExperince >= 162851)
            {
                wCutExperince -= 162851;
                wCutExperinceProgress = 0;
                level = 27;
            }
        }
        if (level == 27)
        {
            toLevel = 211707;
            if (wCutExperince >= 211707)
            {
                wCutExperince -= 211707;
                wCutExperinceProgress = 0;
                level = 28;
            }
        }
        if (level == 28)
        {
            toLevel = 275219;
            if (wCutExperince >= 275219)
            {
                wCutExperince -= 275219;
                wCutExperinceProgress = 0;
                level = 29;
            }
        }
        if (level == 29)
        {
            toLevel = 357785;
            if (wCutExperince >= 357785)
            {
                wCutExperince -= 357785;
                wCutExperinceProgress = 0;
                level = 30;
            }
        }
        // Level 30 is the cap: no block raises it further, and XP is no longer subtracted.
        if (level == 30)
        {
            toLevel = 0;
           
        }




    }


}
