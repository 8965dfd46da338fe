/*
 * Holds the coin count and copies it into its label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Coin : MonoBehaviour
{
    public int coinNumber = 0;
    public Text coinNumberText;

    void Update()
    {
        coinNumberText.text = coinNumber.ToString();
    }
}
