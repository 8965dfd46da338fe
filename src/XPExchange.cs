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
        currentXPText.text = gameObject.GetComponent<ExperinceBar>().wCutExperince + " XP".ToString();
        bankedXPText.text = bankedXP + " XP".ToString();
    }

    public void ExchangingXP()
    {
        // Convert.ToInt32 throws FormatException on non-numeric input; an empty field converts to
        // 0.
        bankAmount = System.Convert.ToInt32(exchanging.text);

        // A negative amount passes this check and would move XP out of the bank.
        if (gameObject.GetComponent<ExperinceBar>().wCutExperince >= bankAmount)
        {
            bankedXP += bankAmount;
            gameObject.GetComponent<ExperinceBar>().wCutExperince -= bankAmount;
        }
        
    }

    public void ExchangingForLumber()
    {
        bankExchanged = System.Convert.ToInt32(xpToLumber.text);

        // The 1000 minimum guarantees at least one lumber. Integer division drops the remainder:
        // 2500 spent gives 2 lumber and the 500 XP left over is lost.
        if(bankedXP >= bankExchanged && bankExchanged >= 1000)
        {
            bankedXP -= bankExchanged;
            gameObject.GetComponent<Lumber>().lumberNumber += bankExchanged / 1000;
        }
    }
}
