/*
 * Each frame sets this object's Image sprite from the treeType value on gameManager's
 * ExperinceBar, mapping 0 to 5 onto the six sprite fields in the order they are declared.
 */
using UnityEngine;
using UnityEngine.UI;


public class TreeType : MonoBehaviour {
    public Sprite treeImage;
    public Sprite oakTreeImage;
    public Sprite teakTreeImage;
    public Sprite willowTreeImage;
    public Sprite mapleTreeImage;
    public Sprite yewTreeImage;
    public GameObject gameManager;


    // Update is called once per frame
    void Update()
    {
        // The checks are independent, so a value outside 0 to 5 matches none of them and leaves
        // the current sprite in place.
        if (gameManager.GetComponent<ExperinceBar>().treeType == 0)
        {
            gameObject.GetComponent<Image>().sprite = treeImage;
        }

        if (gameManager.GetComponent<ExperinceBar>().treeType == 1)
        {
            gameObject.GetComponent<Image>().sprite = oakTreeImage;
        }

        if (gameManager.GetComponent<ExperinceBar>().treeType == 2)
        {
            gameObject.GetComponent<Image>().sprite = teakTreeImage;
        }

        if (gameManager.GetComponent<ExperinceBar>().treeType == 3)
        {
            gameObject.GetComponent<Image>().sprite = willowTreeImage;
        }

        if (gameManager.GetComponent<ExperinceBar>().treeType == 4)
        {
            gameObject.GetComponent<Image>().sprite = mapleTreeImage;
        }

        if (gameManager.GetComponent<ExperinceBar>().treeType == 5)
        {
            gameObject.GetComponent<Image>().sprite = yewTreeImage;
        }

    }
}
