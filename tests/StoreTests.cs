/*
 * Drives the character store screen by clicking named objects, advancing frames and checking
 * Game.current fields and which objects are shown. It covers browsing in both directions, buying
 * characters with gold or being offered gold instead, the rewarded ad and its cooldown, the ad on
 * every tenth death, and gold packs. Each test starts from MainScene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Harness
{
    /// <summary>
    /// Reads whatever the "playerName" Text currently displays.
    /// </summary>
    static string Name() { return Get<Text>("playerName").text; }

    [Fact]
    public void Browsing_shows_each_name_with_the_choose_or_price_button_and_wraps_both_ways()
    {
        MainScene();
        Assert.Equal("Rowan Vale", Name());
        Assert.True(Shown("regButton"));
        // One step left from the first character wraps to the end of the list, which is the hidden
        // character.
        Commands.Click("ToggleLeft");
        Assert.Equal("Hidden Character", Name());
        Assert.True(Shown("hiddenCharacterTex") && Shown("questionMark") && !Shown("regButton"));
        Commands.Click("ToggleLeft");
        Assert.Equal("Donnie Baker", Name());
        Assert.True(Shown("thouButton") && !Shown("regButton"));
        Commands.Click("ToggleLeft");
        Assert.True(Shown("UnlockPlayer"));
        Commands.Click("ToggleRight");
        Commands.Click("ToggleRight");
        Commands.Click("ToggleRight");
        Assert.Equal("Rowan Vale", Name());
        // tiers[i] is the button expected after i right clicks from Rowan Vale, so the loop starts
        // at 1. After 17 clicks it reaches Donnie Baker's thouButton. One more click would reach
        // the hidden character, matching the left-hand order checked above.
        string[] tiers = { "regButton", "regButton", "hundoButton", "hundoButton", "hundoButton", "twohundoButton", "hundoButton",
            "hundoButton", "hundoButton", "twohundoButton", "hundoButton", "hundoButton", "hundoButton", "fivehundoButton",
            "fivehundoButton", "fivehundoButton", "UnlockPlayer", "thouButton" };
        for (int i = 1; i < tiers.Length; i++)
        {
            Commands.Click("ToggleRight");
            Assert.True(Shown(tiers[i]), i + ": " + Name());
        }
        // The loop ends on Donnie Baker, so owning the eighteenth character swaps the price button
        // for the choose button.
        Game.current.PlayerEighteenOwn = true;
        Frames(1);
        Assert.True(Shown("regButton") && !Shown("thouButton"));
    }

    [Fact]
    public void Buying_a_character_takes_its_price_or_asks_to_buy_gold()
    {
        Game.current.Gold = 150;
        // The character bought below costs 100, so 150 must survive the save and scene reload to
        // leave 50.
        SaveLoad.SaveGame();
        Game.current = new Game();
        MainScene();
        Commands.Click("ToggleRight");
        Commands.Click("ToggleRight");
        Commands.Click("hundoButton");
        Assert.Equal(50, Game.current.Gold);
        Assert.True(Game.current.PlayerThreeOwn);
        Assert.True(Shown("regButton"));

        // The fourth character also shows hundoButton, but only 50 gold is left, so nothing is
        // spent and the gold offer opens.
        Commands.Click("ToggleRight");
        Commands.Click("hundoButton");
        Assert.Equal(50, Game.current.Gold);
        Assert.False(Game.current.PlayerFourOwn);
        Assert.True(Shown("askToBuygoldPanel"));
        Commands.Click("DontBuygold");
        Assert.False(Shown("askToBuygoldPanel"));
        Commands.Click("hundoButton");
        Commands.Click("BuySomeGold");
        Assert.False(Shown("askToBuygoldPanel"));
        Assert.True(Shown("goldPanel"));
    }

    [Fact]
    public void Rewarded_ad_pays_10_gold_then_cools_down_and_a_skipped_ad_pays_nothing()
    {
        MainScene();
        Advertisement.NextResult = ShowResult.Skipped;
        Commands.Click("_button");
        Assert.Equal(0, Game.current.Gold);
        Assert.Equal(0, Game.current.adCounter);

        // The second ad pays, so the skipped result applied only to the first show.
        Frames(1);
        Commands.Click("_button");
        Frames(1);
        Assert.Equal(10, Game.current.Gold);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<Button>("_button").interactable);
        Assert.StartsWith("Please Wait:300", Get<Text>("textWaiting").text);
        Assert.False(Commands.Click("_button"));
        // Shortening the cooldown lets ten frames end it, after which it resets to 300.
        Game.current.coolDown = 0.1f;
        Frames(10);
        Assert.Equal(0, Game.current.adCounter);
        Assert.Equal(300f, Game.current.coolDown);
        Assert.True(Get<Button>("_button").interactable);
    }

    [Fact]
    public void Every_tenth_death_shows_an_ad_that_resets_the_count_whatever_its_result()
    {
        MainScene();
        Advertisement.NextResult = ShowResult.Failed;
        // A failed ad still resets the death count.
        Game.current.dieCount = 10;
        Frames(1);
        Assert.Equal(0, Game.current.dieCount);
        Game.current.dieCount = 10;
        Frames(1);
        Assert.Equal(10, Game.current.dieCount);
    }

    [Fact]
    public void Gold_packs_pay_only_when_the_store_is_paid()
    {
        MainScene();
        Get("goldPanel").SetActive(true);
        // While StoreStandIn.Pays is false, a pack adds nothing. Afterwards 400 + 1000 gives 1400.
        Commands.Click("Buy100Gold");
        Assert.Equal(0, Game.current.Gold);
        StoreStandIn.Pays = true;
        Commands.Click("Buy400Gold");
        Commands.Click("Buy1000Gold");
        Assert.Equal(1400, Game.current.Gold);
    }
}
