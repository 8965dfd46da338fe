using UnityEngine;
using UnityEngine.UI;

public class Marketplace : MonoBehaviour
{
    public InputField selling;
    public InputField buying;

    public int sellAmount;
    public int buyAmount;
    public void LogSell()
    {
        //converts text input from text box into an int for a new var
        // Text that is not a whole number gives 0, so the trade below is skipped on such input.
        int.TryParse(selling.text, out sellAmount);
        print(sellAmount);

        //if function if lumber number is greater than  the number elsewhere than will not allow
        //else will subtract from lumber and add to coins then print lumber number
        if (gameObject.GetComponent<Lumber>().lumberNumber >= sellAmount && sellAmount > 0)
        {
            this.GetComponent<Lumber>().lumberNumber = this.GetComponent<Lumber>().lumberNumber - sellAmount;
            this.GetComponent<Coin>().coinNumber = this.GetComponent<Coin>().coinNumber + sellAmount;

            this.GetComponent<Lumber>().lumberNumberText.text = this.GetComponent<Lumber>().lumberNumber.ToString();
        }
    }

    //according to description basically does the oppisite of sell
    public void LogBuy()
    {
        int.TryParse(buying.text, out buyAmount);
        print(buyAmount);

        // Five coins buy one lumber with integer division, so a remainder is kept by neither side.
        // Example: 23 coins spent gives 4 lumber.
        if (this.GetComponent<Coin>().coinNumber >= buyAmount && buyAmount >= 5)
        {
            this.GetComponent<Coin>().coinNumber = this.GetComponent<Coin>().coinNumber - buyAmount;
            this.GetComponent<Lumber>().lumberNumber = this.GetComponent<Lumber>().lumberNumber + (buyAmount/5);

            this.GetComponent<Lumber>().lumberNumberText.text = this.GetComponent<Lumber>().lumberNumber.ToString();
        }
    }
}
