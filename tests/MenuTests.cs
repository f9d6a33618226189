/*
 * Drives the menu scripts through the scene helpers and checks what they leave behind: the level
 * loaded, the URL opened, quit, saved preferences, Controller's static fields and the clones made.
 * Buttons are pressed by GuiClick, Tap or Click, and several tests expect the same rule whichever
 * way is used. An open store, an info object or a showing question is expected to block some
 * buttons. Timed scripts are stepped with Engine.Frame and Engine.Run and checked just before and
 * just after they should act.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : Scene
{
    [Fact]
    public void MainMenuButtonsLoadTheirLevelsOpenUrlsAndQuit()
    {
        // Each pair is a menu button and the level a GUI click on it should load, and every round
        // also expects the button's sound to play.
        foreach (var (type, level) in new[] { (typeof(ButtonPlay), "MenuSelect"), (typeof(ButtonScores), "MenuSelect"),
                     (typeof(MainMenuButtonPlay), "MenuSelect"), (typeof(ButtonHomeMenuLocation), "MenuMain") })
        {
            Engine.Reset();
            AudioSource sound = Make("Button", type, typeof(AudioSource)).audio;
            GuiClick(300, 300);
            Assert.Equal(level, Application.loadedLevelName);
            Assert.True(sound.isPlaying);
        }

        Make("More", typeof(ButtonMoreGames), typeof(AudioSource));
        GuiClick(300, 300);
        Assert.StartsWith("https://store.example/", Application.openedURL);

        Engine.Reset();
        GameObject controller = Make("Controller", typeof(Controller), typeof(AudioSource));
        // Pitch 2 is set so the test can show that ButtonPlayOld puts it back to 1 before going to
        // character select.
        controller.audio.pitch = 2;
        GameObject old = Make("PlayOld", typeof(ButtonPlayOld), typeof(GUITexture), typeof(AudioSource));
        Tap(old);
        Assert.Equal(1, controller.audio.pitch);
        Assert.Equal("MenuSelect", Application.loadedLevelName);

        GameObject facebook = Make("FaceBook", typeof(ButtonFaceBook), typeof(GUITexture), typeof(AudioSource));
        Tap(facebook);
        Assert.Contains("facebook", Application.openedURL);
        Tap(Make("Exit", typeof(ButtonExit), typeof(GUITexture)));
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CollidersClickLikeTaps()
    {
        // These objects have no GUITexture, so they are pressed through Click alone, and the
        // result must match a tap.
        Click(Make("FaceBook", typeof(ButtonFaceBook), typeof(AudioSource)));
        Click(Make("PlayOld", typeof(ButtonPlayOld), typeof(AudioSource)));
        Assert.Equal("MenuSelect", Application.loadedLevelName);
        Assert.Contains("facebook", Application.openedURL);
    }

    [Fact]
    public void ExitWaitsWhileStoreOrQuestionIsOpen()
    {
        GameObject store = OpenStore();
        GameObject exit = Make("Exit", typeof(ButtonExit), typeof(GUITexture));
        // The first tap comes while the store is open, and the second after the store is destroyed
        // but with a question showing; neither may quit.
        Tap(exit);
        Object.Destroy(store);
        Controller.showingQuestion = true;
        Tap(exit);
        Assert.False(Application.quitRequested);
    }

    [Fact]
    public void HomeButtonParksByOwnership()
    {
        GameObject home = Make("Home", typeof(ButtonHomeMenuLocation));
        Controller.player = 3;
        // Unowned player 3 parks the button at x 2, past the right edge if x is a screen fraction
        // as in GUITexture.HitTest; once that player is owned, the button comes to 0.86.
        Engine.Frame(0.1f);
        Assert.Equal(2, home.transform.position.x);
        Controller.player03 = 1;
        Engine.Frame(0.1f);
        Assert.Equal(0.86f, home.transform.position.x);
    }

    [Fact]
    public void MusicButtonTurnsMusicOffAndOn()
    {
        // The object is named Controller but carries only an AudioSource, and the music button is
        // expected to act on that sound.
        GameObject controller = Make("Controller", typeof(AudioSource));
        controller.audio.Play();
        GameObject button = Make("Music", typeof(ButtonMusic), typeof(GUITexture));
        GameObject marker = Make("MusicNo", typeof(ButtonMusicNo), typeof(GUITexture));
        Tap(button);
        // Music 1 means off: the first tap stops the sound, saves 1 and shows the MusicNo marker,
        // and the second tap undoes all three.
        Assert.Equal((1, false, 1, true), (Controller.music, controller.audio.isPlaying, PlayerPrefs.GetInt("Music"), marker.guiTexture.enabled));
        Tap(button);
        Assert.Equal((0, true, 0, false), (Controller.music, controller.audio.isPlaying, PlayerPrefs.GetInt("Music"), marker.guiTexture.enabled));
    }

    [Fact]
    public void VolumeButtonsStepTheListenerVolume()
    {
        GameObject more = At(Make("More", typeof(ButtonVolumeMore), typeof(GUITexture)), 0.5f, 0, 0);
        GameObject less = Make("Less", typeof(ButtonVolumeLess), typeof(GUITexture));
        GameObject volume = Make("Volume", typeof(ButtonVolumeController));
        // Three steps down and one up end at 3, so the volume starts at 5 (5, 4, 3, 2, then 3).
        // The listener then gets 3 of 5 steps, which is 0.6.
        Tap(less);
        Tap(less);
        Click(less);
        Click(more);
        Assert.Equal(3, Controller.volume);
        Assert.Equal(0.6f, AudioListener.volume);
        Application.LoadLevel("MenuMain");
        Engine.Frame(0.1f);
        // After a level load the volume controller is expected to survive while the more button is
        // gone.
        Assert.True(volume);
        Assert.False(more);
    }

    [Fact]
    public void VolumeStaysWithinZeroAndFive()
    {
        GameObject more = At(Make("More", typeof(ButtonVolumeMore), typeof(GUITexture)), 0.5f, 0, 0);
        GameObject less = Make("Less", typeof(ButtonVolumeLess), typeof(GUITexture));
        // At 5, a tap and a click up leave 5; at 0, a tap and a click down leave 0.
        Tap(more);
        Click(more);
        Assert.Equal(5, Controller.volume);
        Controller.volume = 0;
        Tap(less);
        Click(less);
        Assert.Equal(0, Controller.volume);
    }

    [Fact]
    public void CharacterSelectSwipesGlidesPricesAndPlays()
    {
        var target = Make("CameraPoint");
        var camera = Add<CameraMenuSelect>("Camera");
        camera.target = target;
        var point = target.AddComponent<CameraTarget>();
        var characters = new GameObject[6];
        // Characters stand 2 apart, at x 0 to 10, for players 1 to 6.
        for (int i = 0; i < 6; i++) characters[i] = At(Make("player0" + (i + 1)), i * 2, 0, 0);
        (point.player01, point.player02, point.player03, point.player04, point.player05, point.player06) =
            (characters[0], characters[1], characters[2], characters[3], characters[4], characters[5]);
        var price = Add<playerPriceController>("Price", typeof(GUIText));
        price.locker = At(Make("Locker"), 1.5f, 0, 0);
        var play = Add<ButtonPlayMenuSelect>("Play", typeof(AudioSource));

        // A touch from x 400 to x 100, only 20 off vertically, counts as a leftward swipe. Two
        // frames later the player is still 1, and 0.2 seconds after that it is 2.
        Input.AddTouch(TouchPhase.Began, 400, 300);
        Engine.Frame(0.1f);
        Input.AddTouch(TouchPhase.Ended, 100, 320);
        Engine.Frame(0.1f);
        Engine.Frame(0.1f);
        Assert.Equal(1, Controller.player);
        Engine.Run(0.2f);
        Assert.Equal(2, Controller.player);
        Swipe(400, 300, 100, 320);
        Assert.Equal(3, Controller.player);
        // Player 3 stands at x 4, so the camera point sits at 4.4 while the camera is still
        // gliding somewhere between 1 and 4.4.
        Assert.Equal(4.4f, target.transform.position.x, 4);
        Assert.InRange(camera.transform.position.x, 1f, 4.4f);
        // Unowned player 3 costs 20000, and the price text moves to the locker's x of 1.5.
        Assert.Equal(("$ 20000", 1.5f), (price.guiText.text, price.transform.position.x));
        // The play button's positionX is 800 while player 3 is unowned and 350 once owned, after
        // which a GUI click at 400, 300 loads the location menu.
        Assert.Equal(800, play.positionX);
        Controller.player03 = 1;
        Engine.Frame(0.1f);
        Assert.Equal(350, play.positionX);
        GuiClick(400, 300);
        Assert.Equal("MenuLocation", Application.loadedLevelName);
    }

    [Fact]
    public void SwipesStopAtOneAndFourAndIgnoreVerticalsAndTaps()
    {
        Add<CameraMenuSelect>("Camera").target = Make("CameraPoint");
        Controller.player = 4;
        // Player 4 is the upper limit and player 1 the lower one. A mostly vertical swipe and a
        // touch that does not move change nothing.
        Swipe(400, 300, 100, 320);
        Assert.Equal(4, Controller.player);
        Swipe(400, 300, 380, 700);
        Swipe(400, 300, 400, 300);
        Assert.Equal(4, Controller.player);
        Controller.player = 1;
        Swipe(100, 300, 400, 300);
        Assert.Equal(1, Controller.player);
    }

    static ButtonBuy Shop()
    {
        var buy = Add<ButtonBuy>("Buy", typeof(GUITexture), typeof(AudioSource));
        // The info prefab is what a failed purchase clones, and one frame is run before the test
        // taps the button.
        buy.info = Prefab("info", typeof(Info));
        Engine.Frame(0.1f);
        return buy;
    }

    [Fact]
    public void BuyingACharacterTakesThePriceAndSavesIt()
    {
        Controller.player = 2;
        Controller.totalMoney = 15000;
        ButtonBuy buy = Shop();
        // Unowned, the buy button stands at x 0.74. Taking 10000 from 15000 leaves 5000, the
        // purchase is saved, and the button moves to x 2 with no info made.
        Assert.Equal(0.74f, buy.transform.position.x);
        Tap(buy.gameObject);
        Engine.Frame(0.1f);
        Assert.Equal((5000, 1, 1, 5000), (Controller.totalMoney, Controller.player02, PlayerPrefs.GetInt("player02"), PlayerPrefs.GetInt("TotalMoney")));
        Assert.True(buy.audio.isPlaying);
        Assert.Equal(2, buy.transform.position.x);
        Assert.Empty(Engine.clones);
    }

    [Fact]
    public void BuyingWithoutEnoughCoinsShowsOneInfo()
    {
        Controller.player = 3;
        Controller.totalMoney = 5000;
        ButtonBuy buy = Shop();
        // Only 5000 is held against player 3's 20000, so three tries change nothing and leave
        // exactly one info clone, findable by the name info.
        Tap(buy.gameObject);
        Tap(buy.gameObject);
        Click(buy.gameObject);
        Assert.Equal((5000, 0), (Controller.totalMoney, Controller.player03));
        Assert.Single(Engine.clones);
        Assert.True(GameObject.Find("info"));
    }

    [Fact]
    public void NotEnoughMoneyMessageNamesItselfAndGoes()
    {
        GameObject message = Make("Message", typeof(MessageNotEnoughMoney), typeof(AudioSource));
        Engine.Frame(0.1f);
        // The message is expected to rename itself, play its sound and be destroyed within two
        // seconds.
        Assert.Equal("NotEnoughMoney", message.name);
        Assert.True(message.audio.isPlaying);
        Engine.Run(2f);
        Assert.False(message);
    }

    [Fact]
    public void CitiesAreBoughtAndPriced()
    {
        Controller.totalMoney = 70000;
        var price = Add<City02PriceController>("Price02", typeof(GUIText));
        Engine.Frame(0.1f);
        Assert.Equal("$ 10000", price.guiText.text);
        GameObject city = Make("City02", typeof(City02ButtonBuy), typeof(GUITexture), typeof(AudioSource));
        Engine.Frame(0.1f);
        Tap(city);
        Engine.Frame(0.1f);
        // The coins taken give each city's price: 70000 to 60000 for city 2, then to 40000 for
        // city 3 and 10000 for city 4.
        Assert.Equal((60000, 1, 1, 60000), (Controller.totalMoney, Controller.location02, PlayerPrefs.GetInt("location02"), PlayerPrefs.GetInt("TotalMoney")));
        // An owned city's price text is hidden, so the city 4 price is hidden from its first
        // frame.
        Assert.False(price.guiText.enabled);
        Object.Destroy(city);
        Click(Make("City03", typeof(City03ButtonBuy), typeof(AudioSource)));
        Assert.Equal((40000, 1, 60000), (Controller.totalMoney, PlayerPrefs.GetInt("location03"), PlayerPrefs.GetInt("TotalMoney")));
        city = Make("City04", typeof(City04ButtonBuy), typeof(GUITexture), typeof(AudioSource));
        Engine.Frame(0.1f);
        Tap(city);
        Assert.Equal((10000, 1, 60000), (Controller.totalMoney, PlayerPrefs.GetInt("location04"), PlayerPrefs.GetInt("TotalMoney")));
        var price4 = Add<City04PriceController>("Price04", typeof(GUIText));
        Engine.Frame(0.1f);
        Assert.Equal(("$ 30000", false), (price4.guiText.text, price4.guiText.enabled));
    }

    [Fact]
    public void CityWithoutEnoughCoinsShowsOneInfo()
    {
        Controller.totalMoney = 15000;
        var city = Add<City03ButtonBuy>("City03", typeof(GUITexture), typeof(AudioSource));
        city.info = Prefab("info", typeof(Info));
        Engine.Frame(0.1f);
        Tap(city.gameObject);
        Click(city.gameObject);
        // 15000 is below city 3's 20000, so a tap and a click change nothing and make a single
        // info clone.
        Assert.Equal((15000, 0), (Controller.totalMoney, Controller.location03));
        Assert.Single(Engine.clones);
    }

    static GameObject Location(Type type)
    {
        GameObject button = Make("Location", type, typeof(GUITexture), typeof(AudioSource));
        // The loading prefab is set by reflection so that one helper serves every location button
        // type.
        type.GetField("backGroundLoading").SetValue(button.GetComponent(type), Prefab("Loading"));
        return button;
    }

    [Fact]
    public void CityButtonsOpenTheLoadingScreen()
    {
        Controller.location = 3;
        GameObject first = Location(typeof(ButtonLocation01));
        Tap(first);
        // City 1 opens without ownership, while cities 4 and 2 open only after their flags are
        // set. Each opening adds one loading-screen clone.
        Assert.Equal((1, 1), (Controller.location, Engine.clones.Count));
        Object.Destroy(first);
        Controller.location04 = 1;
        Tap(Location(typeof(ButtonLocation04)));
        Assert.Equal((4, 2), (Controller.location, Engine.clones.Count));
        Controller.location02 = 1;
        Click(Location(typeof(ButtonLocation02)));
        Assert.Equal((2, 3), (Controller.location, Engine.clones.Count));
    }

    [Fact]
    public void LockedCitiesAndOpenOverlaysStopTheTap()
    {
        // Unowned cities 3 and 2 ignore both tap and click. With an info object or the store open,
        // owned city 3 and city 1 are ignored too, so the location stays 1 and the only clone is
        // the store.
        Tap(Location(typeof(ButtonLocation03)));
        Click(Location(typeof(ButtonLocation02)));
        Controller.location03 = 1;
        foreach (bool store in new[] { false, true })
        {
            GameObject open = store ? OpenStore() : Make("info");
            Tap(Location(typeof(ButtonLocation03)));
            Tap(Location(typeof(ButtonLocation01)));
            Click(Location(typeof(ButtonLocation01)));
            Click(Location(typeof(ButtonLocation03)));
            Object.Destroy(open);
        }
        Assert.Equal(1, Controller.location);
        Assert.Equal("iap", Assert.Single(Engine.clones).name);
    }

    [Fact]
    public void LoadingScreensLoadTheirLevelAfterThreeSeconds()
    {
        Controller.location = 3;
        Make("Loading", typeof(BackGroundLoading));
        // No level is loaded at 3.0 seconds, and by 3.1 seconds the loading screen has loaded
        // location 3's level.
        Engine.Run(3f);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.1f);
        Assert.Equal("location03", Application.loadedLevelName);
        Make("LoadingHome", typeof(BackGroundLoadingHome));
        Engine.Run(3.1f);
        Assert.Equal("MenuMain", Application.loadedLevelName);
        Controller.location = 5;
        Make("Loading", typeof(BackGroundLoading));
        Engine.Run(4f);
        Assert.Equal("MenuMain", Application.loadedLevelName);
    }

    [Fact]
    public void ShopButtonOpensOneStoreAndGoes()
    {
        foreach (bool tap in new[] { true, false })
        {
            Engine.Reset();
            GameObject panel = Make("Panel");
            // One shop is tapped and the other clicked, in the opposite order in each round.
            // Either way only one store is made and the first panel is destroyed.
            OpenStore(panel, tap);
            OpenStore(Make("Panel"), !tap);
            Engine.Run(0.2f);
            Assert.Equal("iap", Assert.Single(Engine.clones).name);
            Assert.False(panel);
        }
    }

    /// <summary>Opens the store through a ButtonShop on the panel, by tap or by collider click;
    /// returns the store.</summary>
    static GameObject OpenStore(GameObject panel = null, bool tap = false)
    {
        var shop = Add<ButtonShop>("Shop", typeof(GUITexture), typeof(AudioSource));
        // A shop always gets a parent panel, which ShopButtonOpensOneStoreAndGoes expects to be
        // destroyed.
        shop.transform.parent = (panel ?? Make("Panel")).transform;
        shop.iap = Prefab("iap");
        if (tap) Tap(shop.gameObject); else Click(shop.gameObject);
        // Null when no store was opened.
        return GameObject.Find("iap");
    }

    static GameObject Popup(Type button)
    {
        GameObject popup = Prefab("Popup");
        var draw = Add<GUI_Texture_Multiplescreens>("Button", button, typeof(AudioSource));
        (draw.xPositionPortrait, draw.yPositionPortrait, draw.xSizePortrait, draw.ySizePortrait) = (0, 0, 1920, 540);
        (draw.xPositionLandScape, draw.yPositionLandScape, draw.xSizeLandScape, draw.ySizeLandScape) = (0, 0, 960, 1080);
        draw.transform.parent = popup.transform;
        return popup;
    }

    [Fact]
    public void CrossPromotionShowsOnePopupWhoseButtonsOpenTheStore()
    {
        var entry = Add<Entry_CrossPromotion_Instantiate>("Entry");
        (entry.entry_CrossPromotion_01, entry.entry_CrossPromotion_02, entry.entry_CrossPromotion_03) =
            (Popup(typeof(Entry_CrossPromotion_Button_Yes)), Popup(typeof(Entry_CrossPromotion_Button_Frame)), Popup(typeof(Icon_CrossPromotion_Button)));
        // Only one of the three popups is expected, between 0.9 and 1.1 seconds.
        Engine.Run(0.9f);
        Assert.Empty(Engine.clones);
        Engine.Run(0.2f);
        Assert.Single(Engine.clones);
        foreach (GameObject popup in new[] { entry.entry_CrossPromotion_01, entry.entry_CrossPromotion_02, entry.entry_CrossPromotion_03 })
        {
            Engine.Reset();
            var shown = (GameObject)Object.Instantiate(popup);
            Controller.showingQuestion = true;
            // Each popup's button, clicked while a question shows, opens a market link, clears the
            // question and closes the popup.
            GuiClick(240, 100);
            Engine.Frame(0.1f);
            Assert.StartsWith("market://", Application.openedURL);
            Assert.False(Controller.showingQuestion);
            Assert.False(shown);
        }
    }

    [Fact]
    public void PopupTakesTheLandscapeRectOnWideScreens()
    {
        Screen.SetResolution(480, 800, true);
        Object.Instantiate(Popup(typeof(Entry_CrossPromotion_Button_Yes)));
        // On the portrait screen, 400, 600 misses. On the landscape screen, 500, 100 misses and
        // 300, 400 hits.
        GuiClick(400, 600);
        Assert.Null(Application.openedURL);
        Screen.SetResolution(800, 480, true);
        GuiClick(500, 100);
        Assert.Null(Application.openedURL);
        GuiClick(300, 400);
        Assert.NotNull(Application.openedURL);
    }

    [Fact]
    public void NoButtonAndEscapeClosePopups()
    {
        GameObject popup = (GameObject)Object.Instantiate(Popup(typeof(Entry_CrossPromotion_Button_No)));
        Engine.Frame(0.1f);
        // A No popup raises showingQuestion in its first frame, and either its button or an Escape
        // release closes it and clears the question.
        Assert.True(Controller.showingQuestion);
        GuiClick(240, 100);
        Engine.Frame(0.1f);
        Assert.False(popup);
        Assert.False(Controller.showingQuestion);
        popup = (GameObject)Object.Instantiate(Popup(typeof(Entry_CrossPromotion_Button_No)));
        Engine.Frame(0.1f);
        // GetKeyUp(KeyCode) lowercases the key's name, so releasing the key named escape is what
        // the Escape check sees.
        Input.ReleaseKey("escape");
        Engine.Frame(0.1f);
        Engine.Frame(0.1f);
        Assert.Equal((false, false), ((bool)popup, Controller.showingQuestion));
        Assert.Null(Application.openedURL);
    }
}
