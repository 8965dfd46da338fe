/*
 * Sells two chains of three upgrades, axe tiers and peon auto-lumber tiers, paid from the Coin
 * component on the same object. Awake disables every buy button and shows every lock overlay.
 * Update then checks the ExperinceBar level each frame and enables a tier's button once its level
 * is reached and the tier before it has been bought. Each buy method checks coins, subtracts the
 * price, raises the matching counter and disables its own button. That counter then stops Update
 * from enabling the button again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blacksmith : MonoBehaviour
{
    /// <summary>
    /// Number of axe tiers bought, from 0 to 3. Each axe buy method requires it to equal its tier
    /// minus one.
    /// </summary>
    public int axeUpgrade = 0;
    /// <summary>
    /// Number of peon tiers bought. The peon buy methods do not check it, so tier order comes only
    /// from which button Update has enabled.
    /// </summary>
    public int peonAutoUpgrade = 0;
    public Button axe1;
    public Button axe2;
    public Button axe3;
    public Button peonLumber1;
    public Button peonLumber2;
    public Button peonLumber3;
    public GameObject axe1Lock;
    public GameObject axe2Lock;
    public GameObject axe3Lock;
    public GameObject peonLock1;
    public GameObject peonLock2;
    public GameObject peonLock3;

    public void OnAxe1Buy()
    {
        // Prices double per tier: 2000, 4000, 8000. After a purchase the counter no longer
        // matches, so the same tier cannot be bought twice.
        if (axeUpgrade == 0 && GetComponent<Coin>().coinNumber >= 2000)
        {
            GetComponent<Coin>().coinNumber -= 2000;
            axeUpgrade++;
            axe1.interactable = false;
        }
    }
 
    public void OnAxe2Buy()
    {
        if (axeUpgrade == 1 && GetComponent<Coin>().coinNumber >= 4000)
        {
            GetComponent<Coin>().coinNumber -= 4000;
            axeUpgrade++;
            axe2.interactable = false;
        }
    }

    public void OnAxe3Buy()
    {
        if (axeUpgrade == 2 && GetComponent<Coin>().coinNumber >= 8000)
        {
            GetComponent<Coin>().coinNumber -= 8000;
            axeUpgrade++;
            axe3.interactable = false;
        }
    }

    public void OnPeonLumberAuto1Buy()
    {

        // Costs 5000. Update enables this button only at level 8 or more while peonAutoUpgrade is
        // 0.
        if (GetComponent<Coin>().coinNumber >= 5000)
        {
            GetComponent<Coin>().coinNumber -= 5000;
            peonAutoUpgrade++;
            peonLumber1.interactable = false;
        }
    }

    public void OnPeonLumberAuto2Buy()
    {

        if (GetComponent<Coin>().coinNumber >= 10000)
        {
            GetComponent<Coin>().coinNumber -= 10000;
            peonAutoUpgrade++;
            peonLumber2.interactable = false;
        }
    }

    public void OnPeonLumberAuto3Buy()
    {

        if (GetComponent<Coin>().coinNumber >= 15000)
        {
            GetComponent<Coin>().coinNumber -= 15000;
            peonAutoUpgrade++;
            peonLumber3.interactable = false;
        }
    }
    /// <summary>
    /// Awake runs before any Update, so every upgrade starts locked and only the checks in Update
    /// open them.
    /// </summary>
    void Awake()
    {
        axe1.interactable = false;
        axe2.interactable = false;
        axe3.interactable = false;
        axe1Lock.SetActive(true);
        axe2Lock.SetActive(true);
        axe3Lock.SetActive(true);
        peonLumber1.interactable = false;
        peonLumber2.interactable = false;
        peonLumber3.interactable = false;
        peonLock1.SetActive(true);
        peonLock2.SetActive(true);
        peonLock3.SetActive(true);
    }

    /// <summary>
    /// Unlock levels are 7, 14 and 20 for axes and 8, 13 and 16 for peons. For example, at level 15
    /// with axeUpgrade 1, only axe2 is enabled. Buying it makes axeUpgrade 2, so its condition
    /// fails, and axe3 waits for level 20.
    /// </summary>
    void Update()
    {
        if (GetComponent<ExperinceBar>().level >= 7 && axeUpgrade == 0)
        {
            axe1.interactable = true;
            axe1Lock.SetActive(false);
        }
        if (GetComponent<ExperinceBar>().level >= 14 && axeUpgrade == 1)
        {
            axe2.interactable = true;
            axe2Lock.SetActive(false);
        }
        if (GetComponent<ExperinceBar>().level >= 20 && axeUpgrade == 2)
        {
            axe3.interactable = true;
            axe3Lock.SetActive(false);
        }
        if (GetComponent<ExperinceBar>().level >= 8 && peonAutoUpgrade == 0)
        {
            peonLumber1.interactable = true;
            peonLock1.SetActive(false);
        }
        if (GetComponent<ExperinceBar>().level >= 13 && peonAutoUpgrade == 1)
        {
            peonLumber2.interactable = true;
            peonLock2.SetActive(false);
        }
        if (GetComponent<ExperinceBar>().level >= 16 && peonAutoUpgrade == 2)
        {
            peonLumber3.interactable = true;
            peonLock3.SetActive(false);
        }
        // Keeps the overlay hidden for every axe tier already bought.
        if (axeUpgrade >= 1)
        {
            axe1Lock.SetActive(false);
        }
        if (axeUpgrade >= 2)
        {
            axe2Lock.SetActive(false);
        }
        if (axeUpgrade >= 3)
        {
            axe3Lock.SetActive(false);
        }
    }
}
