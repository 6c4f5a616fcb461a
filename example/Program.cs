/*
 * Plays each screen of the game in turn, building it with Scenes, running frames with
 * Engine.RunFrames so that Start, Update, Invoke and coroutines happen, calling button handlers
 * directly and printing object states and saved values. PlayerPrefs is the only state carried from
 * step to step. For example, the SelectedPlayer written in the carousel and shop steps is printed
 * again in the HUD step. Each Scenes builder loads a scene, which drops every object made before
 * it, so a step only looks at objects from its own builder or those made after it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays each screen of the game as a player would, doing the engine's part (scenes,
/// frames, clicks) on the stand-in engine, and prints what the scripts make of it.
/// </summary>
public static class Program
{
    static void Step(string title)
    {
        Console.WriteLine();
        Console.WriteLine("== " + title);
    }

    /// <summary>
    /// Prints each object as its name, with its parent's name in front when it has one, and "on" or
    /// "off" from activeSelf, so an object under an inactive parent still prints as on; the Lock
    /// under Player 2 prints as "Player 2's Lock on".
    /// </summary>
    static void Show(string what, params GameObject[] objects)
    {
        Console.WriteLine(what + ": " + string.Join(", ", objects.Select(o =>
            (o.transform.parent == null ? "" : o.transform.parent.gameObject.name + "'s ") + o.name + (o.activeSelf ? " on" : " off"))));
    }

    static void Say(string line)
    {
        Console.WriteLine(line);
    }

    /// <summary>The lock image (child 1) of each of the shop's four character buttons.</summary>
    static GameObject[] CharacterLocks()
    {
        // Scenes.Shop gives each button the children Portrait, Lock and Selector in that order, so
        // child 1 is the lock. GameObject.Find sees only active objects, so a button that is off
        // or missing gives null and this throws.
        return Enumerable.Range(1, 4).Select(i => GameObject.Find("Player " + i).transform.GetChild(1).gameObject).ToArray();
    }

    public static void Main()
    {
        // Starts with no saved values, so every GetInt on a key not yet set reads 0 and every
        // GetString reads an empty string.
        PlayerPrefs.DeleteAll();

        Step("1 character carousel");
        ButtonManager carousel = Scenes.Carousel();
        // A builder only creates objects; one frame is needed before the new script's Start and
        // first Update run, so each builder below is followed by RunFrames.
        Engine.RunFrames(1);
        // Scenes.Carousel starts with only car1 and rightbutton on.
        GameObject[] cars = { carousel.car1, carousel.car2, carousel.car3, carousel.car4, carousel.leftbutton, carousel.rightbutton };
        Show("start", cars);
        carousel.Left();
        Show("Left on car1 (nothing further left)", cars);
        carousel.Right();
        Show("Right", cars);
        carousel.Right();
        carousel.Right();
        Show("Right, Right", cars);
        carousel.Right();
        Show("Right on car4 (nothing further right)", cars);
        carousel.Left();
        Show("Left", cars);
        carousel.Select();
        Say("Select: SelectedPlayer = " + PlayerPrefs.GetInt("SelectedPlayer"));

        Step("2 character shop");
        // Set before the shop is built and run, so its first frame can read it. With prices 0,
        // 250, 500 and 1000 for Player 1 to 4, 300 coins cover Player 2, and once its 250 is spent
        // the 50 left fall short of Player 3's 500.
        PlayerPrefs.SetInt("CoinPref", 300);
        Character_Manager shop = Scenes.Shop(0, 250, 500, 1000);
        Engine.RunFrames(1);
        GameObject[] locks = CharacterLocks();
        Say("coins shown: " + shop.Coins_text.text + ", saved Player 1 = " + PlayerPrefs.GetInt("Player 1"));
        Show("lock images", locks);
        // Index 1 is the button named "Player 2"; ClickCharacter also makes it the event system's
        // selected object.
        Scenes.ClickCharacter(shop, 1);
        Say("click Player 2: SelectedPlayer = " + PlayerPrefs.GetInt("SelectedPlayer") + ", price " + shop.Price_Text.text + ", Purchase "
            + shop.Purchase_Btn.GetComponent<Button>().interactable + ", Select " + shop.Select_Btn.GetComponent<Button>().interactable);
        shop.Buy_Function();
        Say("Buy: coins " + shop.Coins_text.text + ", saved Player 2 = " + PlayerPrefs.GetInt("Player 2") + ", Select " + shop.Select_Btn.GetComponent<Button>().interactable);
        Show("lock images", locks);
        Scenes.ClickCharacter(shop, 2);
        // Child 2 of each character button is its Selector, which Scenes.Shop creates off.
        Show("click Player 3 (moves the highlight)", GameObject.Find("Player 2").transform.GetChild(2).gameObject, GameObject.Find("Player 3").transform.GetChild(2).gameObject);
        shop.Buy_Function();
        Say("Buy with too few coins: coins " + PlayerPrefs.GetInt("CoinPref") + ", saved Player 3 = " + PlayerPrefs.GetInt("Player 3"));
        Show("panel", shop.Coins_Panel);
        shop.Earn_Coins();
        Say("Earn_Coins: coins " + shop.Coins_text.text);
        // Written straight to PlayerPrefs, as another screen would; Coins_Update is then called to
        // show it, and 600 is at least Player 3's price of 500.
        PlayerPrefs.SetInt("CoinPref", 600);
        shop.Coins_Update();
        Say("coins saved elsewhere, Coins_Update: " + shop.Coins_text.text);
        shop.Buy_Function();
        Say("Buy: coins " + shop.Coins_text.text + ", saved Player 3 = " + PlayerPrefs.GetInt("Player 3"));
        Scenes.ClickCharacter(shop, 2);
        Say("click Player 3: Purchase " + shop.Purchase_Btn.GetComponent<Button>().interactable + ", Select " + shop.Select_Btn.GetComponent<Button>().interactable);
        shop.Select_Function();
        // Loading the shop again drops every object built so far, so the lock images printed next
        // are on fresh buttons and only PlayerPrefs carries over.
        shop = Scenes.Shop(0, 250, 500, 1000);
        Engine.RunFrames(1);
        Show("shop again, lock images", CharacterLocks());
        shop.Back();

        Step("3 level selection (saved progress: key \"4\")");
        // Key "4" holds 1 before the screen is built. Scenes.LevelSelection makes nine locked
        // buttons, Level 2 to Level 10, and lockImageArray[i] is the lock of Level i+2.
        PlayerPrefs.SetInt("4", 1);
        level_manage levels = Scenes.LevelSelection();
        Engine.RunFrames(1);
        foreach (GameObject lockImage in levels.lockImageArray)
        {
            Say(lockImage.transform.parent.gameObject.name + ": lock " + (lockImage.activeSelf ? "shown" : "hidden")
                + ", interactable " + lockImage.transform.parent.gameObject.GetComponent<Button>().interactable);
        }
        levels.Level_Button("3");
        Say("leveltoload = " + PlayerPrefs.GetString("leveltoload"));
        // A fresh selection screen is built, so Back is called on objects of the scene now loaded.
        levels = Scenes.LevelSelection();
        levels.Back();

        Step("4 level environment");
        // Each pass reloads scene "1" with a new Env_Manager, so the three results share no
        // objects.
        foreach (int env in new[] { 0, 1, 2 })
        {
            PlayerPrefs.SetInt("SelectedEnv", env);
            Env_Manager environment = Scenes.LevelEnvironment();
            Engine.RunFrames(1);
            Show("SelectedEnv " + env, environment.Village, environment.City);
        }

        Step("5 level HUD (SelectedPlayer " + PlayerPrefs.GetInt("SelectedPlayer") + ")");
        HealthImages hud = Scenes.Hud();
        Engine.RunFrames(1);
        // The four health images, which Scenes.Hud creates off, and then the pause menu.
        Show("start", hud.Images.Concat(new[] { hud.pauseMenu }).ToArray());

        Step("6 weapon pickups");
        GameObject checkers = Scenes.Fighters();
        BatChecker bats = checkers.GetComponent<BatChecker>();
        // Eight models: king's children 0 to 3, then nina's. Scenes.Fighters adds them to every
        // fighter in the order Bat, ChainBat, Dagger, Knife.
        GameObject[] models = new[] { bats.king, bats.nina }.SelectMany(f => Enumerable.Range(0, 4).Select(i => f.transform.GetChild(i).gameObject)).ToArray();
        // Pickups load no scene, so they join the fighters' scene; they are found by tag, and
        // FindGameObjectWithTag sees only active objects.
        GameObject bat = Scenes.Pickup("Bat");
        Scenes.Pickup("Knife");
        Engine.RunFrames(1);
        Show("Bat and Knife lie in the level, king fights", models);
        bats.king.SetActive(false);
        bats.nina.SetActive(true);
        // Turning the bat pickup off hides it from FindGameObjectWithTag, as if it had been taken.
        bat.SetActive(false);
        Scenes.Pickup("Dagger");
        Engine.RunFrames(1);
        Show("Bat taken, Dagger appears, nina fights", models);

        Step("7 boss entry");
        BossHealth boss = Scenes.Boss();
        GameObject[] bossUi = { boss.FakeHealthBar, boss.firstBg, boss.secondBg, boss.bossHealth, boss.EnemyHealth, boss.PulseImage, boss.BossImage };
        // Frames last 1/60 s by default. The runs below total 100 frames (about 1.67 s), then 210
        // frames (3.5 s), then 420 frames (7 s).
        Engine.RunFrames(1);
        Say("boss registered: " + boss.Boss.name + ", fake bar " + boss.FakeHealth.value);
        Show("first frame", bossUi);
        Engine.RunFrames(99);
        Say("100 frames: fake bar " + boss.FakeHealth.value);
        Engine.RunFrames(110);
        Say("210 frames: fake bar " + boss.FakeHealth.value);
        Show("bar full", bossUi);
        Engine.RunFrames(210);
        Say("3.5 s later: pulse Image enabled " + boss.PulseImage.GetComponent<Image>().enabled);
        Show("boss image", boss.BossImage);

        Step("8 level controls (scene \"3\")");
        // Loads scene "3", so the active scene's name can be printed after restartButton and
        // NextButton.
        checkpointCollider controls = Scenes.Controls("3");
        Engine.RunFrames(1);
        Show("start", controls.pausePanel, controls.exitPanel);
        controls.pauseButton();
        Say("pauseButton: timeScale " + Time.timeScale);
        Show("panel", controls.pausePanel);
        controls.resumeButton();
        Say("resumeButton: timeScale " + Time.timeScale);
        Show("panel", controls.pausePanel);
        controls.Open_Shop();
        Say("Open_Shop: timeScale " + Time.timeScale);
        controls.Close_Shop();
        Say("Close_Shop: timeScale " + Time.timeScale);
        controls.exitButton();
        Show("exitButton", controls.exitPanel);
        controls.NoButton();
        Show("NoButton", controls.exitPanel);
        controls.pauseButton();
        controls.restartButton();
        Say("paused, restartButton: scene " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale);
        // A scene load replaces the engine's object list, so the controls are built again in a
        // fresh scene before each further run of buttons.
        controls = Scenes.Controls("3");
        controls.NextButton();
        Say("NextButton: scene " + SceneManager.GetActiveScene().name);
        controls = Scenes.Controls("4");
        controls.pauseButton();
        controls.exitButton();
        controls.YesButton();
        Say("paused, exit, YesButton: timeScale " + Time.timeScale);

        Step("9 delayed back");
        backbtn back = Scenes.Back();
        // The engine clock grows by the frame length times timeScale. With timeScale 0 the 60
        // frames below add no time, and no Invoke becomes due.
        Time.timeScale = 0;
        back.back();
        Engine.RunFrames(60);
        Say("time frozen, 1 s later: scene " + SceneManager.GetActiveScene().name);
        Time.timeScale = 1;
        // 15 frames at timeScale 1 add 0.25 s of scaled time.
        Engine.RunFrames(15);
        Say("time running, 0.25 s later: scene " + SceneManager.GetActiveScene().name);
        // This brings the frames since timeScale went back to 1 to 31, about 0.52 s. A load asked
        // for during a frame happens at that frame's end.
        Engine.RunFrames(16);

        Step("10 blinking UI");
        fader blink = Scenes.Fader();
        Engine.RunFrames(1);
        Say("start: alpha " + blink.UiElement.alpha.ToString("F2"));
        // Six runs of 15 frames print the alpha every 0.25 s, up to 1.5 s after the first frame.
        for (int i = 0; i < 6; i++)
        {
            Engine.RunFrames(15);
            Say((i + 1) * 0.25f + " s: alpha " + blink.UiElement.alpha.ToString("F2"));
        }
        // An inactive object gets no Update, and its coroutines are dropped at the next frame, so
        // the alpha printed 60 frames later is what was left.
        blink.gameObject.SetActive(false);
        Engine.RunFrames(60);
        Say("inactive, 1 s later: alpha " + blink.UiElement.alpha.ToString("F2"));

        Step("11 screen fade overlay");
        // Half-transparent black; the second overlay has no material, to show the run where
        // nothing is drawn.
        Scenes.FadeOverlay(new Material { color = new Color(0f, 0f, 0f, 0.5f) });
        Engine.RunFrames(1);
        Scenes.FadeOverlay(null);
        Engine.RunFrames(1);
        Say("(no material: nothing drawn)");

        Step("12 crate spin");
        // Named in full because DemoPathScript is in DigitalRuby.ThunderAndLightning, which this
        // file does not import.
        DigitalRuby.ThunderAndLightning.DemoPathScript demo = Scenes.Crate();
        Engine.RunFrames(1);
        Say("crate angular velocity " + demo.Crate.GetComponent<Rigidbody>().angularVelocity);

        Step("13 ad placeholder");
        Scenes.Ad();
        Engine.RunFrames(1);
    }
}
