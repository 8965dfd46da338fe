/*
 * Persists the game state held by sibling components on this GameObject through PlayerPrefs and,
 * on load, credits experience for the time since the last save. Start runs Load once, then Save
 * repeats every 30 seconds. Each Save stamps the current time under sysString, and Load compares
 * that stamp with the clock to size the offline reward. Save and Load must use matching keys and
 * types for every value, since PlayerPrefs returns 0 for a key it does not find. The reward is
 * written to afkText, and afkCanvas is switched on after every load.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class SaveLoad : MonoBehaviour {

    /// <summary>
    /// Set in Load to the clock reading that ends the offline period.
    /// </summary>
    DateTime currentDate;

    public Text afkText;
    public GameObject afkCanvas;
    public GameObject prestigeRewards;

    /// <summary>
    /// Flag read from and written to OneTimeDate; 0 means no time stamp has been stored yet.
    /// </summary>
    public int oneTimeDate;

    /// <summary>
    /// Parts of the offline XP computed in Load, each scaled by the player level: minutes times 2,
    /// hours times 4, days times 8.
    /// </summary>
    int minuteXP;
    int hourXP;
    int dayXP;
    /// <summary>
    /// Multiplier on the offline XP; it stays 1 unless Load finds prestige level 3 or higher, after
    /// which it is 2 for the rest of this object's life.
    /// </summary>
    int afkBonus = 1;

    // Use this for initialization
    void Start () {

        // GetInt returns 0 when the key is absent, so a first run takes the branch below.
        oneTimeDate = PlayerPrefs.GetInt("OneTimeDate");
        if (oneTimeDate == 0)
        {
            // Gives Load a stamp to read on the first run, so the offline period measured there is
            // near zero. The flag set next reaches PlayerPrefs only in Save, so until the first
            // save each start repeats this step.
            PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
            oneTimeDate = 1;
        }

        Load();

        // The first save comes 30 seconds after start, then one every 30 seconds; Load runs first
        // so the loaded values are in the components before anything is written back.
        InvokeRepeating("Save", 30.0f, 30.0f);
    }

    public void Save()
    {
        // Save Values
        PlayerPrefs.SetInt("Lumber", gameObject.GetComponent<Lumber>().lumberNumber);
        PlayerPrefs.SetFloat("Experince", gameObject.GetComponent<ExperinceBar>().wCutExperince);
        PlayerPrefs.SetInt("Level", gameObject.GetComponent<ExperinceBar>().level);
        PlayerPrefs.SetInt("Coins", gameObject.GetComponent<Coin>().coinNumber);
        PlayerPrefs.SetInt("TreeShop", gameObject.GetComponent<LumberHouse>().treeUpgrade);
        PlayerPrefs.SetInt("Tree", gameObject.GetComponent<ExperinceBar>().treeType);
        PlayerPrefs.SetInt("Peons", gameObject.GetComponent<LumberHouse>().peons);
        PlayerPrefs.SetInt("LumberJacks", gameObject.GetComponent<LumberHouse>().lumberJacks);
        PlayerPrefs.SetInt("Axe", gameObject.GetComponent<Blacksmith>().axeUpgrade);
        PlayerPrefs.SetInt("PeonAxe", gameObject.GetComponent<Blacksmith>().peonAutoUpgrade);
        PlayerPrefs.SetInt("PrestigeLevel", gameObject.GetComponent<Prestige>().prestigeLevel);
        PlayerPrefs.SetInt("BankedXP", gameObject.GetComponent<XPExchange>().bankedXP);

        PlayerPrefs.SetInt("ContractNumber", gameObject.GetComponent<Contracts>().contractNumber);
        PlayerPrefs.SetInt("XPReward", gameObject.GetComponent<Contracts>().xpReward);

        PlayerPrefs.SetInt("ClickProgress", gameObject.GetComponent<Contracts>().clickProgress);
        PlayerPrefs.SetInt("ClickGoal", gameObject.GetComponent<Contracts>().clickGoal);
        PlayerPrefs.SetInt("PeonProgress", gameObject.GetComponent<Contracts>().peonProgress);
        PlayerPrefs.SetInt("PeonGoal", gameObject.GetComponent<Contracts>().peonGoal);
        PlayerPrefs.SetInt("JackProgress", gameObject.GetComponent<Contracts>().jackProgress);
        PlayerPrefs.SetInt("JackGoal", gameObject.GetComponent<Contracts>().jackGoal);
        PlayerPrefs.SetFloat("ContractMinutes", gameObject.GetComponent<Contracts>().minutes);
        PlayerPrefs.SetFloat("ContractSeconds", gameObject.GetComponent<Contracts>().seconds);
        PlayerPrefs.SetFloat("ContractMiliSeconds", gameObject.GetComponent<Contracts>().milliseconds);
        PlayerPrefs.SetFloat("ContractTime", gameObject.GetComponent<Contracts>().contractTime);

        PlayerPrefs.SetFloat("PlayedHours", gameObject.GetComponent<Statistics>().playedHours);
        PlayerPrefs.SetFloat("PlayedMinutes", gameObject.GetComponent<Statistics>().playedMinutes);
        PlayerPrefs.SetFloat("PlayedSeconds", gameObject.GetComponent<Statistics>().playedSeconds);
        PlayerPrefs.SetFloat("PlayedMilliseconds", gameObject.GetComponent<Statistics>().playedMilliseconds);
        PlayerPrefs.SetFloat("TotalTimePlayed", gameObject.GetComponent<Statistics>().totalTimePlayed);
        // TotalClicks is an int in Statistics but stored as a float; Load casts it back to int.
        PlayerPrefs.SetFloat("TotalClicks", gameObject.GetComponent<Statistics>().totalClicks);



        // Stamp read by the next Load as the start of the offline period; each save moves it
        // forward, so offline time counts only from the last save.
        PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
        PlayerPrefs.SetInt("OneTimeDate", oneTimeDate);
        print("Saving this date to prefs: " + System.DateTime.Now);
        PlayerPrefs.Save();
    }

    public void Load()
    {

        // Load Values
        gameObject.GetComponent<Lumber>().lumberNumber = PlayerPrefs.GetInt("Lumber");

        gameObject.GetComponent<ExperinceBar>().wCutExperince = PlayerPrefs.GetFloat("Experince");

        gameObject.GetComponent<ExperinceBar>().level = PlayerPrefs.GetInt("Level");

        gameObject.GetComponent<Coin>().coinNumber = PlayerPrefs.GetInt("Coins");

        gameObject.GetComponent<LumberHouse>().treeUpgrade = PlayerPrefs.GetInt("TreeShop");

        gameObject.GetComponent<ExperinceBar>().treeType = PlayerPrefs.GetInt("Tree");

        gameObject.GetComponent<LumberHouse>().peons = PlayerPrefs.GetInt("Peons");

        gameObject.GetComponent<LumberHouse>().lumberJacks = PlayerPrefs.GetInt("LumberJacks");

        gameObject.GetComponent<Blacksmith>().axeUpgrade = PlayerPrefs.GetInt("Axe");

        gameObject.GetComponent<Blacksmith>().peonAutoUpgrade = PlayerPrefs.GetInt("PeonAxe");

        gameObject.GetComponent<Prestige>().prestigeLevel = PlayerPrefs.GetInt("PrestigeLevel");

        gameObject.GetComponent<XPExchange>().bankedXP = PlayerPrefs.GetInt("BankedXP");

        gameObject.GetComponent<Contracts>().contractNumber = PlayerPrefs.GetInt("ContractNumber");

        gameObject.GetComponent<Contracts>().xpReward = PlayerPrefs.GetInt("XPReward");

        gameObject.GetComponent<Contracts>().clickProgress = PlayerPrefs.GetInt("ClickProgress");

        gameObject.GetComponent<Contracts>().clickGoal = PlayerPrefs.GetInt("ClickGoal");

        gameObject.GetComponent<Contracts>().peonProgress = PlayerPrefs.GetInt("PeonProgress");

        gameObject.GetComponent<Contracts>().peonGoal = PlayerPrefs.GetInt("PeonGoal");

        gameObject.GetComponent<Contracts>().jackProgress = PlayerPrefs.GetInt("JackProgress");

        gameObject.GetComponent<Contracts>().jackGoal = PlayerPrefs.GetInt("JackGoal");

        gameObject.GetComponent<Contracts>().minutes = PlayerPrefs.GetFloat("ContractMinutes");

        gameObject.GetComponent<Contracts>().seconds = PlayerPrefs.GetFloat("ContractSeconds");

        gameObject.GetComponent<Contracts>().milliseconds = PlayerPrefs.GetFloat("ContractMiliSeconds");

        gameObject.GetComponent<Contracts>().contractTime = PlayerPrefs.GetFloat("ContractTime");

        gameObject.GetComponent<Statistics>().playedHours = PlayerPrefs.GetFloat("PlayedHours");

        gameObject.GetComponent<Statistics>().playedMinutes = PlayerPrefs.GetFloat("PlayedMinutes");

        gameObject.GetComponent<Statistics>().playedSeconds = PlayerPrefs.GetFloat("PlayedSeconds");

        gameObject.GetComponent<Statistics>().playedMilliseconds = PlayerPrefs.GetFloat("PlayedMilliseconds");

        gameObject.GetComponent<Statistics>().totalTimePlayed = PlayerPrefs.GetFloat("TotalTimePlayed");

        gameObject.GetComponent<Statistics>().totalClicks = (int)PlayerPrefs.GetFloat("TotalClicks");


        //Get Saved Date
        currentDate = System.DateTime.Now;
        // Reverses the ToBinary stamp written in Start or Save, giving the DateTime of the last
        // save.
        DateTime oldDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("sysString")));
        print("oldDate: " + oldDate);

        // A clock set backwards counts as no time away.
        TimeSpan difference = currentDate > oldDate ? currentDate.Subtract(oldDate) : TimeSpan.Zero;
        print("Difference: " + difference);


        // Minutes and Hours are the parts within the span (0–59 and 0–23) and Days the whole days,
        // so each unit is counted once. Example: away 1 day, 2 hours, 30 minutes at level 5 gives
        // 30*5*2 = 300, 2*5*4 = 40 and 1*5*8 = 40, so 380 XP.
        minuteXP = difference.Minutes * gameObject.GetComponent<ExperinceBar>().level *2;
        hourXP = difference.Hours * gameObject.GetComponent<ExperinceBar>().level * 4;
        dayXP = difference.Days * gameObject.GetComponent<ExperinceBar>().level * 8;

        // At prestige 3 and above the reward doubles; in the example above 380 becomes 760.
        if (gameObject.GetComponent<Prestige>().prestigeLevel >= 3)
        {
            afkBonus = 2;
        }

        gameObject.GetComponent<ExperinceBar>().wCutExperince += (minuteXP + hourXP + dayXP) * afkBonus;

        
        print("XP Gained " + (minuteXP + hourXP + dayXP) * afkBonus);
        // The panel is shown on every load, also when the reward is 0 XP.
        afkText.text = (minuteXP + hourXP + dayXP) * afkBonus + " XP";
        afkCanvas.SetActive(true);

    }



}
