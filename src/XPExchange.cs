using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves experience into a bank and trades banked experience for lumber at 1000 XP per lumber.
/// </summary>
public class XPExchange : MonoBehaviour {
    public int bankedXP;
    public int bankAmount;
    public int bankExchanged;

    public Text bankedXPText;
    public Text currentXPText;
    public InputField exchanging;
    public InputField xpToLumber;

    // Use this for initialization
    void Start () {
    }

    private void Update()
    {
        currentXPText.text = gameObject.GetComponent<ExperinceBar>().wCutExperince + " XP";
        bankedXPText.text = bankedXP + " XP";
    }

    public void ExchangingXP()
    {
        // Text that is not a whole number, or an empty field, gives 0.
        int.TryParse(exchanging.text, out bankAmount);

        // Only a positive amount moves XP into the bank.
        if (gameObject.GetComponent<ExperinceBar>().wCutExperince >= bankAmount && bankAmount > 0)
        {
            bankedXP += bankAmount;
            gameObject.GetComponent<ExperinceBar>().wCutExperince -= bankAmount;
        }
        
    }

    public void ExchangingForLumber()
    {
        int.TryParse(xpToLumber.text, out bankExchanged);

        // The 1000 minimum guarantees at least one lumber. Integer division drops the remainder:
        // 2500 spent gives 2 lumber and the 500 XP left over is lost.
        if(bankedXP >= bankExchanged && bankExchanged >= 1000)
        {
            bankedXP -= bankExchanged;
            gameObject.GetComponent<Lumber>().lumberNumber += bankExchanged / 1000;
        }
    }
}
