/*
 * Checks the boot controller: it loads saved values, sets the screen size, opens the main menu at
 * about six seconds and survives that load, along with its space, pitch and game-end rules.
 */
using UnityEngine;
using Xunit;

public class BootTests : Scene
{
    [Fact]
    public void BootLoadsSavedValuesAndOpensMenuAfterSixSeconds()
    {
        PlayerPrefs.SetInt("TotalMoney", 500);
        PlayerPrefs.SetInt("Music", 1);
        PlayerPrefs.SetInt("Record", 77);
        PlayerPrefs.SetInt("location03", 1);
        PlayerPrefs.SetInt("player05", 1);
        GameObject controller = Make("Controller", typeof(Controller), typeof(AudioSource));
        Engine.Run(5.9f);
        Assert.Null(Application.loadedLevelName);
        // player02 was never saved, and GetInt gives 0 for a missing key.
        Assert.Equal((500, 1, 77, 1, 1, 0), (Controller.totalMoney, Controller.music, Controller.record,
            Controller.location03, Controller.player05, Controller.player02));
        Assert.Equal((480, 800), (Screen.width, Screen.height));
        Engine.Run(0.2f);
        Assert.Equal("MenuMain", Application.loadedLevelName);
        Assert.True(controller);
    }

    [Fact]
    public void SpacePitchAndGameEndFollowTheirRules()
    {
        GameObject controller = Make("Controller", typeof(Controller), typeof(AudioSource));
        Controller.canPlay = true;
        Input.PressKey("space");
        Engine.Frame(0.1f);
        Assert.True(Controller.mouse);
        // Space is never released, so mouse going false shows that it follows the press, not the
        // hold.
        Engine.Frame(0.1f);
        Assert.False(Controller.mouse);

        controller.audio.pitch = 3;
        controller.SendMessage("Pitch");
        controller.SendMessage("PitchAdd");
        // From pitch 3, Pitch then PitchAdd give 1.01, and at speed 20.5 a further PitchAdd leaves
        // it there.
        Assert.Equal(1.01f, controller.audio.pitch, 4);
        Controller.speed = 20.5f;
        controller.SendMessage("PitchAdd");
        Assert.Equal(1.01f, controller.audio.pitch, 4);

        controller.SendMessage("GameEnd");
        // The menu is due between 1.9 and 2.1 seconds after GameEnd.
        Engine.Run(1.9f);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MenuMain", Application.loadedLevelName);
    }
}
