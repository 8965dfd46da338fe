/*
 * Checks the game's rules by starting each test from a save written through Play.Saved and then
 * driving it with clicks, typed fields and waits. Results are read back three ways: component
 * fields on GameManager, single lines of the show output, and text printed to the console. A
 * refused click is shown by the "does not respond" line in the printed output, and usually also by
 * totals that stay as they were saved. Because every Saved call rewrites the prefs file and
 * restarts the game, one test can run several saves one after another.
 */
using System;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on, grouped by part.
/// </summary>
public class RuleTests : Play
{
    // Experience and chopping

    [Fact]
    public void OneGainClimbsSeveralLevelsAndLevelsStopAt30()
    {
        // A single gain of 600 XP at level 1 is expected to land at level 3 with 71 XP left over.
        Saved("float Experince=600", "int Level=1");
        Do("wait 0.02");
        Assert.Equal((3, 71f), (Get<ExperinceBar>().level, Get<ExperinceBar>().wCutExperince));
        // Starting at level 29 with far more XP than needed shows that the level stops at 30. The
        // bar then reads the leftover 42215 over a goal of 0.
        Saved("float Experince=400000", "int Level=29");
        Do("wait 0.1");
        Assert.Equal("textLevel \"30\"", Line("textLevel"));
        Assert.Equal("Experince \"42215 / 0\"", Line("Experince"));
    }

    [Fact]
    public void ChopXpFollowsTheTreeTierAndYewDoublesFromPrestige2()
    {
        // The same tree 5 and level 30 save gives 75 XP per chop at prestige 1 and 150 at prestige
        // 2, so only the prestige level changes between the two runs.
        Saved("int Tree=5", "int Level=30", "int PrestigeLevel=1");
        Do("wait 0.1", "click tree");
        Assert.Equal(75, Get<ExperinceBar>().wCutExperince);
        Saved("int Tree=5", "int Level=30", "int PrestigeLevel=2");
        Do("wait 0.1", "click tree");
        Assert.Equal(150, Get<ExperinceBar>().wCutExperince);
    }

    [Fact]
    public void WorkerTiersPayDoubleFromPrestige2()
    {
        Saved("int PeonAxe=1", "int PrestigeLevel=2");
        // Waiting a little over a second lets one peon axe pay once, and at prestige 2 that
        // payment is 2 lumber.
        Do("wait 1.1");
        Assert.Equal(2, Get<Lumber>().lumberNumber);
    }

    // Shops

    [Fact]
    public void LockedOrHiddenButtonsDoNotRespond()
    {
        Saved("int Lumber=1000", "int Coins=3000");
        Do("wait 0.1", "click treeBought", "click axe1", "click prestigeYes", "click confirm1", "click bank");
        foreach (var button in new[] { "treeBought", "axe1", "prestigeYes", "confirm1", "bank" })
        {
            Assert.Contains(button + " does not respond", Printed);
        }
        // The totals match the save, so none of the five refused buttons charged anything.
        Assert.Equal((1000, 3000), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
    }

    [Fact]
    public void TreesAndAxesAreBoughtOnlyInOrderAndOnce()
    {
        Saved("int Level=30", "int Lumber=50000", "int Coins=50000");
        Do("wait 0.1", "click treeTeakBought", "click axe2", "click treeBought", "wait 0.1", "click treeBought");
        Assert.Contains("treeTeakBought does not respond", Printed);
        Assert.Contains("axe2 does not respond", Printed);
        Assert.Contains("treeBought does not respond", Printed);
        // Only the first treeBought click went through, costing 500 lumber and no coins. The
        // second click, after the purchase, is refused.
        Assert.Equal((49500, 50000), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
    }

    [Fact]
    public void LumberjackNeedsAPeonAndStopsAt50()
    {
        Saved("int Level=18", "int Coins=20000");
        Do("wait 0.1", "click lumberJackButton");
        // Without a peon, the lumberjack purchase is skipped and the coins stay untouched.
        Assert.Equal((0, 20000), (Get<LumberHouse>().lumberJacks, Get<Coin>().coinNumber));
        Saved("int Level=18", "int Coins=20000", "int Peons=2", "int LumberJacks=49");
        Do("wait 0.1", "click lumberJackButton", "wait 0.1", "click lumberJackButton");
        Assert.Contains("lumberJackButton does not respond", Printed);
        // Going from 49 to 50 lumberjacks uses up one peon and costs 5000 coins. The next click is
        // refused at the cap of 50.
        Assert.Equal((50, 1, 15000), (Get<LumberHouse>().lumberJacks, Get<LumberHouse>().peons, Get<Coin>().coinNumber));
    }

    // Marketplace and XP exchange

    [Fact]
    public void BuyingLumberNeedsAtLeastFiveCoins()
    {
        Saved("int Coins=4");
        Do("type buying 4", "click buy");
        Assert.Equal((0, 4), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
    }

    [Fact]
    public void AFieldWithNoNumberTradesNothingAndTheGameGoesOn()
    {
        Saved("int Lumber=10", "int Coins=10");
        // The text "ten" is not a number, so both trades do nothing. The one-second wait checks
        // that the game keeps running afterwards.
        Do("type selling ten", "click sell", "click buy", "wait 1");
        Assert.DoesNotContain("FormatException", Printed);
        Assert.Equal((10, 10), (Get<Lumber>().lumberNumber, Get<Coin>().coinNumber));
        Assert.Equal("coinNumberText \"10\"", Line("coinNumberText"));
    }

    [Fact]
    public void BankedXpUnder1000BuysNothing()
    {
        Saved("int PrestigeLevel=5", "int BankedXP=999");
        Do("wait 0.1", "type xpToLumber 999", "click exchange");
        // With 999 banked XP, just under the 1000 threshold, nothing is bought and the bank keeps
        // all 999.
        Assert.Equal((0, 999), (Get<Lumber>().lumberNumber, Get<XPExchange>().bankedXP));
    }

    // Contracts

    [Fact]
    public void ConfirmPaysOnlyTheActiveContractAndOnlyOnceItsGoalIsMet()
    {
        Saved("int PrestigeLevel=4", "int Level=7", "int Lumber=9999", "int Coins=5");
        // Draw runs the countdown's end until contract 4 is the active one.
        Draw(4);
        Do("wait 0.1", "click confirm4");
        // The card is still shown after this first confirm, so 9999 lumber falls short of the
        // goal.
        Assert.Equal("contract4", Line("contract4"));
        Do("type buying 5", "click buy", "click confirm1", "click confirm4");
        Assert.Contains("confirm1 does not respond", Printed);
        // After the five-coin buy, confirm4 takes all the lumber and pays 21000 XP. The card is
        // then hidden, while confirm1 stays refused because contract 1 is not the active one.
        Assert.Equal((21000f, 0), (Get<ExperinceBar>().wCutExperince, Get<Lumber>().lumberNumber));
        Assert.Equal("contract4 hidden", Line("contract4"));
    }

    [Fact]
    public void ProgressContractsShowTheirGoals()
    {
        Saved("int PrestigeLevel=4");
        Draw(3);
        Do("wait 0.1");
        Assert.Equal("peonContract \"0 / 15000\"", Line("peonContract"));
        Draw(5);
        Do("wait 0.1");
        Assert.Equal("jackContract \"0 / 35000\"", Line("jackContract"));
    }

    [Fact]
    public void CountdownResumesFromTheSavedSecondsAndDrawsANewContractAt0()
    {
        Saved("float ContractSeconds=42");
        Do("wait 0.02");
        // The countdown resumes from the saved 42 seconds and reads 15:41.
        Assert.Equal("contractTimer hidden \"15:41\"", Line("contractTimer"));
        Do("wait 950");
        Assert.StartsWith("contractTimer hidden \"0:", Line("contractTimer"));
        Do("wait 10");
        // Ten more seconds pass zero, so a new contract is drawn and the countdown restarts at
        // 14:5x.
        Assert.Matches("\"14:5[0-9]\"$", Line("contractTimer"));
    }

    // Prestige and saving

    [Fact]
    public void PrestigeOnlyAtLevel30()
    {
        Saved("int Level=29");
        Do("wait 0.1", "click prestigeButton");
        Assert.Contains("prestigeButton does not respond", Printed);
        Assert.Equal("prestigePrompt hidden", Line("prestigePrompt"));
    }

    [Fact]
    public void AwayXpComesFromTheSavedTimeAndDoublesFromPrestige3()
    {
        // The away time is saved as DateTime.ToBinary of a moment 26.5 hours back.
        var away = "string sysString=" + DateTime.Now.AddDays(-1).AddHours(-2).AddMinutes(-30).ToBinary();
        Saved("int Level=5", "int OneTimeDate=1", away);
        // No wait is needed here, because the away XP of 380 is already granted when Saved
        // restarts the game. At prestige 3 the same absence gives 760.
        Assert.Equal((380f, "afkText \"380 XP\""), (Get<ExperinceBar>().wCutExperince, Line("afkText")));
        Saved("int Level=5", "int OneTimeDate=1", "int PrestigeLevel=3", away);
        Assert.Equal((760f, "afkText \"760 XP\""), (Get<ExperinceBar>().wCutExperince, Line("afkText")));
    }
}
