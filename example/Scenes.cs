/*
 * Builds each screen the game's scripts need. It loads the named scene first, then creates
 * placeholder objects with Obj and adds each script with its fields set. The order matters: a
 * GameObject adds itself to the engine's object list when constructed, and LoadScene called
 * outside a frame replaces that list at once, so objects made before the load would be dropped.
 * Objects carry only the components a script reads, such as Button, Text, Slider or Rigidbody.
 * Pickup alone loads no scene, so its object joins whichever scene was built last.
 */
using DigitalRuby.ThunderAndLightning;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does what the game's scenes would: loads a scene, builds its objects (art is a blank
/// placeholder object) and adds each script with its fields wired as the scene would.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Parenting happens before SetActive. A child under an inactive parent keeps activeSelf but is
    /// not activeInHierarchy, so Find and the frame loop skip it.
    /// </summary>
    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        if (parent != null) obj.transform.parent = parent.transform;
        obj.SetActive(active);
        return obj;
    }

    public static ButtonManager Carousel()
    {
        SceneManager.LoadScene("Player_Selection");
        ButtonManager carousel = Obj("ButtonManager").AddComponent<ButtonManager>();
        // Only car1 and rightbutton start on, so the first car shows and the left arrow is hidden.
        carousel.car1 = Obj("car1");
        carousel.car2 = Obj("car2", null, false);
        carousel.car3 = Obj("car3", null, false);
        carousel.car4 = Obj("car4", null, false);
        carousel.leftbutton = Obj("leftbutton", null, false);
        carousel.rightbutton = Obj("rightbutton");
        return carousel;
    }

    /// <summary>Character buttons "Player 1".. with the given prices; child 1 is the lock image.</summary>
    public static Character_Manager Shop(params int[] prices)
    {
        SceneManager.LoadScene("Character_Selection");
        // ClickCharacter writes the clicked button into this event system, so it must exist before
        // any click.
        EventSystem.current = Obj("EventSystem").AddComponent<EventSystem>();
        // One button per price: Shop(0, 250, 500, 1000) gives Player 1 to Player 4 with those
        // prices. Each button gets Portrait, Lock and Selector children in that order, so
        // GetChild(1) is the lock and GetChild(2) is the Selector, which starts off.
        for (int i = 0; i < prices.Length; i++)
        {
            GameObject button = Obj("Player " + (i + 1));
            button.AddComponent<Button>();
            Obj("Portrait", button);
            Obj("Lock", button);
            character_Data data = button.AddComponent<character_Data>();
            data.Price = prices[i];
            data.Selector = Obj("Selector", button, false);
        }
        Character_Manager shop = Obj("Character_Manager").AddComponent<Character_Manager>();
        shop.Coins_text = Obj("Coins").AddComponent<Text>();
        shop.Price = Obj("Price", null, false);
        // Price_Text hangs under Price, which starts off, so the text is not active in hierarchy
        // until Price is turned on.
        shop.Price_Text = Obj("Price_Text", shop.Price).AddComponent<Text>();
        shop.Coins_Panel = Obj("Coins_Panel", null, false);
        shop.Purchase_Btn = Obj("Purchase");
        shop.Purchase_Btn.AddComponent<Button>();
        shop.Select_Btn = Obj("Select");
        shop.Select_Btn.AddComponent<Button>();
        return shop;
    }

    /// <summary>A click on character button "Player index+1", which EventSystem sees as selected.</summary>
    public static void ClickCharacter(Character_Manager shop, int index)
    {
        // The selected object is set before the handler runs, as a real click would; index 1 finds
        // "Player 2", and a button that is off is not found.
        EventSystem.current.currentSelectedGameObject = GameObject.Find("Player " + (index + 1));
        shop.Char_Sel_Btn(index);
    }

    /// <summary>Level buttons "Level 2".."Level 10", locked, each with its lock image as a child.</summary>
    public static level_manage LevelSelection()
    {
        SceneManager.LoadScene("Level_selection");
        level_manage levels = Obj("level_manage").AddComponent<level_manage>();
        levels.lockImageArray = new GameObject[9];
        // Nine buttons, Level 2 to Level 10, none interactable at first. lockImageArray[i] holds
        // the Lock of Level i+2, so i = 2 is Level 4.
        for (int i = 0; i < 9; i++)
        {
            GameObject button = Obj("Level " + (i + 2));
            button.AddComponent<Button>().interactable = false;
            levels.lockImageArray[i] = Obj("Lock", button);
        }
        return levels;
    }

    public static Env_Manager LevelEnvironment()
    {
        // Env_Manager starts with both City and Village on.
        SceneManager.LoadScene("1");
        Env_Manager env = Obj("Env_Manager").AddComponent<Env_Manager>();
        env.City = Obj("City");
        env.Village = Obj("Village");
        return env;
    }

    public static HealthImages Hud()
    {
        SceneManager.LoadScene("1");
        HealthImages hud = Obj("Canvas").AddComponent<HealthImages>();
        hud.pauseMenu = Obj("PauseMenu");
        hud.Images = new GameObject[4];
        // Four health images, all off, while the pause menu starts on.
        for (int i = 0; i < 4; i++) hud.Images[i] = Obj("Health " + (i + 1), null, false);
        return hud;
    }

    /// <summary>Five fighters, only king active, each holding a hidden model of every weapon.</summary>
    public static GameObject Fighters()
    {
        SceneManager.LoadScene("1");
        // Only king is active; the other four fighters and every weapon model start off.
        GameObject king = Obj("king"), law = Obj("law", null, false), jin = Obj("jin", null, false);
        GameObject paul = Obj("paul", null, false), nina = Obj("nina", null, false);
        GameObject checkers = Obj("WeaponCheckers");
        BatChecker bat = checkers.AddComponent<BatChecker>();
        bat.king = king; bat.law = law; bat.jin = jin; bat.paul = paul; bat.nina = nina;
        // The four checkers are set up in the order Bat, ChainBat, Dagger, Knife, so every
        // fighter's children 0 to 3 follow that order. All four checkers share the same five
        // fighter objects.
        bat.kingBat = Obj("Bat", king, false); bat.lawBat = Obj("Bat", law, false); bat.JinBat = Obj("Bat", jin, false);
        bat.PaulBat = Obj("Bat", paul, false); bat.ninaBat = Obj("Bat", nina, false);
        ChainBat_Checker chainBat = checkers.AddComponent<ChainBat_Checker>();
        chainBat.king = king; chainBat.law = law; chainBat.jin = jin; chainBat.paul = paul; chainBat.nina = nina;
        chainBat.kingChainBat = Obj("ChainBat", king, false); chainBat.LawChainBat = Obj("ChainBat", law, false);
        chainBat.JinChainBat = Obj("ChainBat", jin, false); chainBat.PaulChainBat = Obj("ChainBat", paul, false);
        chainBat.ninaChainBat = Obj("ChainBat", nina, false);
        Dager_Checker dagger = checkers.AddComponent<Dager_Checker>();
        dagger.king = king; dagger.law = law; dagger.jin = jin; dagger.paul = paul; dagger.nina = nina;
        dagger.kingDagger = Obj("Dagger", king, false); dagger.LawDagger = Obj("Dagger", law, false);
        dagger.JinDagger = Obj("Dagger", jin, false); dagger.PaulDagger = Obj("Dagger", paul, false);
        dagger.ninaDagger = Obj("Dagger", nina, false);
        KnifeChecker knife = checkers.AddComponent<KnifeChecker>();
        knife.king = king; knife.law = law; knife.jin = jin; knife.paul = paul; knife.nina = nina;
        knife.kingKnife = Obj("Knife", king, false); knife.LawKnife = Obj("Knife", law, false);
        knife.JinKnife = Obj("Knife", jin, false); knife.PaulKnife = Obj("Knife", paul, false);
        knife.ninaknife = Obj("Knife", nina, false);
        return checkers;
    }

    /// <summary>A weapon lying in the level, found by its tag.</summary>
    public static GameObject Pickup(string tag)
    {
        GameObject pickup = Obj(tag + " pickup");
        // Checkers find the pickup by this tag, and only while it is active in hierarchy.
        pickup.tag = tag;
        return pickup;
    }

    /// <summary>The health bar object named PlayerHealthBar, and a boss that enters.</summary>
    public static BossHealth Boss()
    {
        SceneManager.LoadScene("1");
        // The health object is named PlayerHealthBar. FakeHealth is the Slider on FakeHealthBar,
        // which starts off with value 0.
        BossHealth health = Obj("PlayerHealthBar").AddComponent<BossHealth>();
        health.bossHealth = Obj("BossHealth", null, false);
        health.EnemyHealth = Obj("EnemyHealth");
        health.PulseImage = Obj("PulseImage", null, false);
        health.PulseImage.AddComponent<Image>();
        health.BossImage = Obj("BossImage", null, false);
        health.FakeHealthBar = Obj("FakeHealthBar", null, false);
        health.FakeHealth = health.FakeHealthBar.AddComponent<Slider>();
        health.firstBg = Obj("firstBg");
        health.secondBg = Obj("secondBg", null, false);
        // Made after the health object, so in the first frame PlayerHealthBar's Start runs before
        // the boss's, since Start runs in creation order.
        Obj("Boss").AddComponent<BossScript>();
        return health;
    }

    public static checkpointCollider Controls(string scene)
    {
        // The caller names the scene, so the script can read it through GetActiveScene.
        SceneManager.LoadScene(scene);
        checkpointCollider controls = Obj("checkpointCollider").AddComponent<checkpointCollider>();
        controls.pausePanel = Obj("PausePanel");
        controls.exitPanel = Obj("ExitPanel", null, false);
        // The won and lost panels start off, like the exit panel; the pause panel starts on.
        controls.youwon = Obj("YouWon", null, false);
        controls.youlose = Obj("YouLose", null, false);
        return controls;
    }

    public static backbtn Back()
    {
        SceneManager.LoadScene("Settings");
        return Obj("BackButton").AddComponent<backbtn>();
    }

    public static fader Fader()
    {
        SceneManager.LoadScene("Main_Menu");
        GameObject tapToPlay = Obj("TapToPlay");
        fader blink = tapToPlay.AddComponent<fader>();
        // The CanvasGroup sits on the same object as the script, and its alpha starts at 1.
        blink.UiElement = tapToPlay.AddComponent<CanvasGroup>();
        return blink;
    }

    public static ScreenFadeControl FadeOverlay(Material material)
    {
        SceneManager.LoadScene("loading_level");
        ScreenFadeControl fade = Obj("Main Camera").AddComponent<ScreenFadeControl>();
        // May be null; the tests expect nothing drawn in that case.
        fade.fadeMaterial = material;
        return fade;
    }

    public static DemoPathScript Crate()
    {
        SceneManager.LoadScene("Demo");
        DemoPathScript demo = Obj("DemoPath").AddComponent<DemoPathScript>();
        demo.Crate = Obj("Crate");
        // The Rigidbody's angularVelocity starts at zero.
        demo.Crate.AddComponent<Rigidbody>();
        return demo;
    }

    public static Ad Ad()
    {
        SceneManager.LoadScene("Main_Menu");
        return Obj("Ad").AddComponent<Ad>();
    }
}
