/*
 * Each frame, recomputes completion counters from components on the same object. Prestige is shown
 * out of 5. Upgrades are shown out of 11, counted as treeType plus axe and peon tiers. For
 * example, prestige 2 fills its bar to 0.4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Completionist : MonoBehaviour
{
    public Image prestigeRankCounter;
    public Image upgradesCounter;
    public Text prestigeRankText;
    public Text upgradesCounterText;
    public int upgradeTotal;

     void Update()
     {
        upgradeTotal = gameObject.GetComponent<ExperinceBar>().treeType + gameObject.GetComponent<Blacksmith>().axeUpgrade + gameObject.GetComponent<Blacksmith>().peonAutoUpgrade;
        prestigeRankText.text = gameObject.GetComponent<Prestige>().prestigeLevel + " / 5";
        prestigeRankCounter.fillAmount = gameObject.GetComponent<Prestige>().prestigeLevel / 5f;
        upgradesCounterText.text = upgradeTotal + " / 11";
        upgradesCounter.fillAmount = upgradeTotal / 11f;
     }
}
