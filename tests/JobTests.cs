/*
 * Plays each of the game's jobs through Player's commands on the scenes the start builds, then
 * checks script fields or lines in Show's format: quoted text, fill, sprite, colour, size and
 * hidden. Starting states are written as prefs lines in PlayerPrefs' "type key=value" format. Time
 * moves in 1/60-second frames, so timings are checked with a frame or a tenth of a second to
 * spare.
 */
using Xunit;

/// <summary>
/// One test for each job of the game, played through the start's scenes and commands.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void IntroFillsTheBarAndMovesOnAfter12SecondsOrOnStart()
    {
        Do("wait 0.5");
        Assert.Contains("fill 0.3 ", Line("loadingBar"));
        // 0.5 plus 11.4 is 11.9 seconds, still on the intro, and 0.2 more is 12.1, after the
        // switch, so these waits pin the switch between the two times.
        Do("wait 11.4");
        Assert.Null(Player.Find("GameManager"));
        Do("wait 0.2");
        Assert.NotNull(Player.Find("GameManager"));
        // Player.Start reopens the prefs and reloads the intro, so the start button is tried on a
        // fresh intro.
        Player.Start(prefs);
        Do("click start");
        Assert.NotNull(Player.Find("GameManager"));
    }

    [Fact]
    public void ChoppingGivesLumberAndXpWithTextsThatClearAndAShrinkingTree()
    {
        Saved();
        // press runs only onPress, so the shrunken size shows while the mouse is held.
        Do("press tree");
        Assert.Contains("size 2x2", Line("tree"));
        // release ends that press with its click handlers, which is the first chop, and click
        // gives the second. That makes 2 lumber, 2 XP and 2 total clicks.
        Do("release", "click tree");
        Assert.Contains("size 2.5x2.5", Line("tree"));
        Assert.Equal(2, Get<Lumber>().lumberNumber);
        Assert.Equal(2, Get<ExperinceBar>().wCutExperince);
        Assert.Equal("lumberGained \"Lumber: 2+\"", Line("lumberGained"));
        Assert.Equal("xpGainedText \"XP: 1+\"", Line("xpGainedText"));
        Do("wait 2");
        Assert.Equal("lumberGained \"\"", Line("lumberGained"));
        Assert.Equal("xpGainedText \"\"", Line("xpGainedText"));
        Assert.Equal("totalClicksText \"2\"", Line("totalClicksText"));
    }

    [Fact]
    public void PeonsAndLumberjacksGiveXpEachSecondAndLevelsClimb()
    {
        Saved("int Peons=2", "int LumberJacks=1");
        Do("wait 1.5");
        Assert.Equal("Experince \"24 / 230\"", Line("Experince"));
        Assert.Contains("fill 0.1 ", Line("xPBar"));
        Do("wait 10");
        Assert.Equal("textLevel \"2\"", Line("textLevel"));
        Assert.Equal("Experince \"14 / 299\"", Line("Experince"));
    }

    [Fact]
    public void WorkerTiersPayLumberEveryTwoSeconds()
    {
        Saved("int PeonAxe=3");
        Do("wait 3");
        Assert.Equal(6, Get<Lumber>().lumberNumber);
    }

    [Fact]
    public void LumberHouseSellsTreesPeonsAndLumberjacksAtTheirLevels()
    {
        Saved("int Level=25", "int Lumber=21600", "int Coins=5600");
        foreach (var button in new[] { "treeBought", "treeTeakBought", "treeWillowBought", "treeMapleBought", "treeYewBought", "peonBought", "lumberJackButton" })
        {
            // Scenes leaves the shop's buttons locked, and pressing a locked button only prints
            // that it does not respond. Each click therefore comes after a few frames in which the
            // scripts can unlock the button.
            Do("wait 0.1", "click " + button);
        }
        Assert.Equal(5, Get<ExperinceBar>().treeType);
        Assert.Equal(100, Get<Lumber>().lumberNumber);
        Assert.Equal(100, Get<Coin>().coinNumber);
        Assert.Equal(0, Get<LumberHouse>().peons);
        Assert.Equal(1, Get<LumberHouse>().lumberJacks);
    }

    [Fact]
    public void BlacksmithSellsAxesAndWorkerTiersAtTheirLevels()
    {
        Saved("int Level=20", "int Coins=44100");
        foreach (var button in new[] { "axe1", "axe2", "axe3", "peonLumber1", "peonLumber2", "peonLumber3" })
        {
            Do("wait 0.1", "click " + button);
        }
        Assert.Equal(3, Get<Blacksmith>().axeUpgrade);
        Assert.Equal(3, Get<Blacksmith>().peonAutoUpgrade);
        Assert.Equal(100, Get<Coin>().coinNumber);
        Do("click tree");
        Assert.Equal(4, Get<Lumber>().lumberNumber);
    }

    [Fact]
    public void MarketplaceSellsLumberOneToOneAndBuysItFiveToOne()
    {
        Saved("int Lumber=100", "int Coins=23");
        // type sets the text of the selling field. 40 lumber sell for 40 coins: 100 - 40 = 60
        // lumber and 23 + 40 = 63 coins.
        Do("type selling 40", "click sell");
        Assert.Equal(60, Get<Lumber>().lumberNumber);
        Assert.Equal(63, Get<Coin>().coinNumber);
        // 23 coins buy 4 lumber at five to one, giving 60 + 4 = 64, and all 23 coins are spent: 63
        // - 23 = 40.
        Do("type buying 23", "click buy");
        Assert.Equal(64, Get<Lumber>().lumberNumber);
        Assert.Equal(40, Get<Coin>().coinNumber);
    }

    [Fact]
    public void ContractShowsItsProgressAndConfirmPaysItsXp()
    {
        Saved("int PrestigeLevel=4", "int Level=2");
        Draw(2);
        Do("wait 0.1");
        Assert.Equal("xpRewardText2 \"2000 XP\"", Line("xpRewardText2"));
        // Each click is a full press and release. clickContract lies under contract2, so it shows
        // that contract's count.
        for (int click = 0; click < 1000; click++)
        {
            Do("click tree");
        }
        Do("wait 0.1");
        Assert.Equal("clickContract \"1000 / 1000\"", Line("clickContract"));
        var xp = Get<ExperinceBar>().wCutExperince;
        Do("click confirm2");
        Assert.Equal(xp + 2000, Get<ExperinceBar>().wCutExperince);
        Assert.Contains("hidden", Line("contract2"));
    }

    [Fact]
    public void PrestigeAtLevel30ResetsTheRunAndRaisesThePrestigeLevel()
    {
        Saved("int Level=30", "int Lumber=700", "int Coins=900", "int Peons=3", "int Axe=2", "int Tree=2", "int TreeShop=2");
        Do("wait 0.1", "click prestigeButton");
        Assert.Equal("prestigePrompt", Line("prestigePrompt"));
        Do("click prestigeYes");
        // The second listener Scenes put on prestigeYes hides the prompt; the earlier line without
        // hidden showed it open.
        Assert.Equal("prestigePrompt hidden", Line("prestigePrompt"));
        Assert.Equal(1, Get<Prestige>().prestigeLevel);
        Assert.Equal(1, Get<ExperinceBar>().level);
        Assert.Equal((0, 0, 0, 0), (Get<LumberHouse>().peons, Get<LumberHouse>().treeUpgrade, Get<ExperinceBar>().treeType, Get<Blacksmith>().axeUpgrade));
        Assert.Equal((700, 900), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
        // With PrestigeLevel 4 the contract panel shows while the exchange stays hidden; level 5
        // shows the exchange too.
        Saved("int PrestigeLevel=4");
        Do("wait 0.1");
        Assert.Equal(("contractButton", "xpExchangeButton hidden"), (Line("contractButton"), Line("xpExchangeButton")));
        Saved("int PrestigeLevel=5");
        Do("wait 0.1");
        Assert.Equal("xpExchangeButton", Line("xpExchangeButton"));
    }

    [Fact]
    public void PrestigeRewardsFillABarAndLightABoxForEachLevelReached()
    {
        Saved("int PrestigeLevel=2");
        Do("wait 2");
        Assert.Contains("fill 1 ", Line("prestigeRewardBar2"));
        Assert.Contains("fill 0 ", Line("prestigeRewardBar3"));
        Assert.Contains("colour #FFFFFFFF", Line("prestigeBox2"));
        // #808080FF is the grey Scenes gives every box at the start.
        Assert.Contains("colour #808080FF", Line("prestigeBox3"));
    }

    [Fact]
    public void GoldenTreeAddsLumberAndCoinsToEachChopFor20SecondsThenCoolsDown()
    {
        Saved("int PrestigeLevel=1");
        // Waits second by second, up to 1000 seconds, until the golden tree overlay shows.
        for (int second = 0; second < 1000 && Line("goldenTreeOverlay").Contains("hidden"); second++)
        {
            Do("wait 1");
        }
        Do("click tree");
        Assert.Equal((5, 20), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
        // After 20 seconds the bonus is over: the chop adds 1 lumber and no coins, so lumber goes
        // 5 + 1 = 6 and coins stay at 20.
        Do("wait 20", "click tree");
        Assert.Equal((6, 20), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
        Do("wait 115");
        Assert.Equal("goldenTreeOverlay hidden", Line("goldenTreeOverlay"));
    }

    [Fact]
    public void XpExchangeBanksXpAndTradesItForLumberAtAThousandToOne()
    {
        Saved("int PrestigeLevel=5", "int Level=30", "float Experince=3000");
        Do("wait 0.1", "type exchanging 2500", "click bank");
        Assert.Equal((2500, 500f), (Get<XPExchange>().bankedXP, Get<ExperinceBar>().wCutExperince));
        // A negative amount changes neither the bank nor the XP.
        Do("type exchanging -500", "click bank");
        Assert.Equal((2500, 500f), (Get<XPExchange>().bankedXP, Get<ExperinceBar>().wCutExperince));
        // 2500 banked XP at a thousand to one give 2 lumber, and the bank empties to 0.
        Do("type xpToLumber 2500", "click exchange", "wait 0.1");
        Assert.Equal(2, Get<Lumber>().lumberNumber);
        Assert.Equal("bankedXPText \"0 XP\"", Line("bankedXPText"));
    }

    [Fact]
    public void CompletionScreenCountsPrestigesAndUpgrades()
    {
        Saved("int PrestigeLevel=2", "int Tree=3", "int Axe=2", "int PeonAxe=1");
        Do("wait 0.1");
        Assert.Equal("prestigeRankText \"2 / 5\"", Line("prestigeRankText"));
        // 2 of 5 prestige ranks fill 0.4. The upgrades count 3 + 2 + 1 = 6 of 11, and 6/11 ≈ 0.545
        // prints as 0.55 through Show's 0.## format.
        Assert.Contains("fill 0.4 ", Line("prestigeRankCounter"));
        Assert.Equal("upgradesCounterText \"6 / 11\"", Line("upgradesCounterText"));
        Assert.Contains("fill 0.55 ", Line("upgradesCounter"));
    }

    [Fact]
    public void StatisticsShowWorkersClicksAndPlayedTime()
    {
        Saved("int Peons=3", "int LumberJacks=2");
        Do("click tree", "click tree", "wait 65");
        Assert.Equal("peonsText \"3\"", Line("peonsText"));
        Assert.Equal("lumberJacksText \"2 / 50\"", Line("lumberJacksText"));
        Assert.Equal("totalClicksText \"2\"", Line("totalClicksText"));
        Assert.Matches("^totalTimePlayedText \"0:01:0[0-4]\"$", Line("totalTimePlayedText"));
    }

    [Fact]
    public void ProgressIsSavedEvery30SecondsAndLoadedAtTheNextStart()
    {
        // 29 seconds falls short of the 30-second save, so the restart finds no lumber. The next
        // 30 seconds reach the save, so 2 lumber and 2 clicks come back once Player.Start rereads
        // the file.
        Do("click start", "click tree", "click tree", "wait 29");
        Player.Start(prefs);
        Do("click start");
        Assert.Equal(0, Get<Lumber>().lumberNumber);
        Do("click tree", "click tree", "wait 30");
        Player.Start(prefs);
        Do("click start");
        Assert.Equal(2, Get<Lumber>().lumberNumber);
        Assert.Equal(2, Get<Statistics>().totalClicks);
        Assert.Equal("afkText \"0 XP\"", Line("afkText"));
    }

    [Fact]
    public void ResetGoesBackToANewGameKeepingTheClicks()
    {
        Saved("int Level=12", "int Coins=50", "int Axe=1", "int PrestigeLevel=2");
        Do("click tree", "wait 5", "click reset", "wait 0.1");
        Assert.Equal((0, 1, 0, 0), (Get<Prestige>().prestigeLevel, Get<ExperinceBar>().level, Get<Coin>().coinNumber, Get<Blacksmith>().axeUpgrade));
        Assert.Equal("totalTimePlayedText \"0:00:00\"", Line("totalTimePlayedText"));
        Assert.Equal("totalClicksText \"1\"", Line("totalClicksText"));
    }

    [Fact]
    public void TreePictureFollowsTheTreeTier()
    {
        Saved("int Tree=3");
        Do("wait 0.1");
        // Show prints the name of the blank sprite Scenes made for the willowTreeImage field.
        Assert.Contains("sprite willowTreeImage", Line("tree"));
    }
}
