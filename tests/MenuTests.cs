/*
 * Exercises the menu scripts: the character carousel, the coin shop and the level-selection grid.
 * Each test builds a screen through Scenes, calls the button handlers directly as a click would,
 * and checks active objects, button interactability, label text, PlayerPrefs values and the loaded
 * scene. The saved keys used are CoinPref for coins, "Player N" for ownership, SelectedPlayer for
 * the chosen character, leveltoload for the chosen level and numbered keys for unlocked levels.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    /// <summary>
    /// Each character object keeps its lock overlay as its second child, so this returns the object
    /// shown while the character is not owned.
    /// </summary>
    static GameObject Lock(string character)
    {
        return GameObject.Find(character).transform.GetChild(1).gameObject;
    }

    [Fact]
    public void Carousel_PagesThroughCharactersAndSavesTheSelection()
    {
        // The carousel opens on car1 with the left button hidden; each Right shows the next car
        // and hides the current one.
        ButtonManager carousel = Scenes.Carousel();
        carousel.Right();
        Assert.True(carousel.car2.activeSelf && carousel.leftbutton.activeSelf);
        Assert.False(carousel.car1.activeSelf);
        // Two more Rights reach car4, the last page, which also hides the right button.
        carousel.Right();
        carousel.Right();
        Assert.True(carousel.car4.activeSelf);
        Assert.False(carousel.car3.activeSelf || carousel.rightbutton.activeSelf);
        carousel.Left();
        Assert.True(carousel.car3.activeSelf && carousel.rightbutton.activeSelf);
        Assert.False(carousel.car4.activeSelf);
        // Select stores the zero-based page, so car3 saves 2, and then loads Level_selection.
        carousel.Select();
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayer"));
        Assert.Equal("Level_selection", ActiveScene);
    }

    [Fact]
    public void Carousel_MovesNothingPastEitherEnd()
    {
        ButtonManager carousel = Scenes.Carousel();
        // Left on the first page and a fourth Right on the last page change nothing, so the page
        // stays between car1 and car4.
        carousel.Left();
        Assert.True(carousel.car1.activeSelf && carousel.rightbutton.activeSelf);
        Assert.False(carousel.car2.activeSelf || carousel.leftbutton.activeSelf);
        carousel.Right();
        carousel.Right();
        carousel.Right();
        carousel.Right();
        Assert.True(carousel.car4.activeSelf && carousel.leftbutton.activeSelf);
        Assert.False(carousel.car3.activeSelf || carousel.rightbutton.activeSelf);
    }

    [Fact]
    public void Shop_BuysALockedCharacterThenSelectsIt()
    {
        PlayerPrefs.SetInt("CoinPref", 300);
        // The test expects the first character to be owned from the start, saved as Player 1 = 1,
        // and the second to cost 250.
        Character_Manager shop = Scenes.Shop(0, 250);
        Engine.RunFrames(1);
        Assert.Equal("300", shop.Coins_text.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Player 1"));
        Assert.False(Lock("Player 1").activeSelf);
        Assert.True(Lock("Player 2").activeSelf);

        // Clicking character 0 then 1 moves the selector and SelectedPlayer to 1; as that
        // character is locked, purchase is enabled and select disabled.
        Scenes.ClickCharacter(shop, 0);
        Scenes.ClickCharacter(shop, 1);
        Assert.False(GameObject.Find("Player 1").GetComponent<character_Data>().Selector.activeSelf);
        Assert.True(GameObject.Find("Player 2").GetComponent<character_Data>().Selector.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedPlayer"));
        Assert.Equal("250", shop.Price_Text.text);
        Assert.True(shop.Price.activeSelf && shop.Purchase_Btn.GetComponent<Button>().interactable);
        Assert.False(shop.Select_Btn.GetComponent<Button>().interactable);

        // 300 minus the 250 price leaves 50 in both the saved total and the label, and Player 2 is
        // stored as owned.
        shop.Buy_Function();
        Assert.Equal(50, PlayerPrefs.GetInt("CoinPref"));
        Assert.Equal("50", shop.Coins_text.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Player 2"));
        Assert.False(Lock("Player 2").activeSelf || shop.Price.activeSelf);
        Assert.True(shop.Select_Btn.GetComponent<Button>().interactable);

        // Earn_Coins raises the shown total from 50 to 250; Coins_Update rereads CoinPref, so a
        // value saved elsewhere appears as 700.
        shop.Earn_Coins();
        Assert.Equal("250", shop.Coins_text.text);
        PlayerPrefs.SetInt("CoinPref", 700);
        shop.Coins_Update();
        Assert.Equal("700", shop.Coins_text.text);
        // Select loads Stage Selection and Back returns to Main_Menu.
        shop.Select_Function();
        Assert.Equal("Stage Selection", ActiveScene);
        shop.Back();
        Assert.Equal("Main_Menu", ActiveScene);
    }

    [Fact]
    public void Shop_WithTooFewCoinsOpensTheCoinsPanelAndTakesNothing()
    {
        PlayerPrefs.SetInt("CoinPref", 100);
        Character_Manager shop = Scenes.Shop(0, 250);
        Engine.RunFrames(1);
        Scenes.ClickCharacter(shop, 1);
        // With 100 coins against a price of 250 the purchase fails: the coins panel opens and
        // neither the total nor ownership changes.
        shop.Buy_Function();
        Assert.True(shop.Coins_Panel.activeSelf && Lock("Player 2").activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("CoinPref"));
        Assert.Equal(0, PlayerPrefs.GetInt("Player 2"));
    }

    [Fact]
    public void LevelSelection_UnlocksSavedLevelsAndOpensTheChosenOne()
    {
        // Saving 1 under key 3 unlocks the first two entries; entry 2 keeps its lock, and its
        // button, the lock's parent, stays non-interactable.
        PlayerPrefs.SetInt("3", 1);
        level_manage levels = Scenes.LevelSelection();
        Engine.RunFrames(1);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(i >= 2, levels.lockImageArray[i].activeSelf);
            Assert.Equal(i < 2, levels.lockImageArray[i].transform.parent.gameObject.GetComponent<Button>().interactable);
        }
        // The chosen level name is saved as leveltoload before the loading scene opens.
        levels.Level_Button("5");
        Assert.Equal("5", PlayerPrefs.GetString("leveltoload"));
        Assert.Equal("loading_level", ActiveScene);
        levels.Back();
        Assert.Equal("Stage Selection", ActiveScene);
    }

    [Fact]
    public void LevelSelection_EachKeyUnlocksOnItsOwn()
    {
        // Only key 5 is saved, yet entries 0 to 3 all unlock without the lower keys; entry 4 stays
        // locked.
        PlayerPrefs.SetInt("5", 1);
        level_manage levels = Scenes.LevelSelection();
        Engine.RunFrames(1);
        for (int i = 0; i < 4; i++) Assert.False(levels.lockImageArray[i].activeSelf);
        Assert.True(levels.lockImageArray[4].activeSelf);
        Assert.False(levels.lockImageArray[4].transform.parent.gameObject.GetComponent<Button>().interactable);
    }
}
