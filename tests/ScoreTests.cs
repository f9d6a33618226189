/*
 * Checks the end-of-run score table and the ad components on a bare Scene without the city. Table
 * builds a ScoreTable prefab with four label children and three buttons, instantiates it and runs
 * one frame. Its start-up work is done by the time a test reads Controller statics, PlayerPrefs,
 * label texts and clones.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ScoreTests : Scene
{
    /// <summary>The score table as its prefab holds it, made as Fall or NoFuel make it.</summary>
    static GameObject Table()
    {
        GameObject table = Prefab("ScoreTable", typeof(ScoreTableTotal), typeof(GUIText));
        table.GetComponent<ScoreTableTotal>().newHighScore = Prefab("NewHighScore");
        foreach (Type label in new[] { typeof(ScoreTableDistance), typeof(ScoreTableScore), typeof(ScoreTableRecord), typeof(ScoreTableTotalMoney) })
            Make(label.Name, label, typeof(GUIText)).transform.parent = table.transform;
        float x = 0;
        foreach (Type button in new[] { typeof(ScoreTableButtonHome), typeof(ScoreTableButtonRestart), typeof(ScoreTableButtonRanking) })
        {
            // Adding 0.25 each time places the buttons at x 0.25, 0.5 and 0.75. Tap's point, which
            // scales position by screen size, then lands on one button's inset only.
            GameObject b = At(Make(button.Name, button, typeof(GUITexture), typeof(AudioSource)), x += 0.25f, 0, 0);
            b.transform.parent = table.transform;
            // Every GameObject field gets a prefab named after the field, so whatever a button
            // makes shows up as a clone of that name.
            foreach (var f in button.GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(b.GetComponent(button), Prefab(f.Name));
        }
        GameObject made = (GameObject)Object.Instantiate(table);
        // One frame lets the clone's start-up logic bank the score.
        Engine.Frame(0.1f);
        return made;
    }
    static string Text(string name) => GameObject.Find(name).guiText.text;

    [Fact]
    public void ScoreTableBanksTheRunAndShowsTheRecord()
    {
        (Controller.money, Controller.distance, Controller.totalMoney, Controller.record) = (40, 123.9f, 100, 150);
        Table();
        // The total is money plus whole metres: 40 + 123 = 163. Total money becomes 100 + 163 =
        // 263, and 163 beats the record of 150, so it is saved.
        Assert.Equal((163, 263, 263, 163), (Controller.total, Controller.totalMoney, PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Record")));
        Engine.Frame(0.1f);
        Assert.Equal(new[] { "123.9 m", "$ 40", "$ 163", "$ 263", "$ 163" },
            new[] { "ScoreTableDistance", "ScoreTableScore", "ScoreTableRecord", "ScoreTableTotalMoney", "ScoreTable(Clone)" }.Select(Text));
        // The new-high-score badge appears between 1.0 and 1.2 s after the table is made.
        Engine.Run(0.8f);
        Assert.Null(GameObject.Find("NewHighScore(Clone)"));
        Engine.Run(0.2f);
        Assert.True(GameObject.Find("NewHighScore(Clone)"));
    }

    [Fact]
    public void OnlyATotalAtOrAboveTheRecordIsANewRecord()
    {
        (Controller.money, Controller.record) = (150, 150);
        // A total of 150, equal to the record, still counts as new.
        Table();
        Engine.Run(1.1f);
        Assert.True(GameObject.Find("NewHighScore(Clone)"));
        Assert.Equal(150, PlayerPrefs.GetInt("Record"));
        // Engine.Reset leaves Controller statics alone, so the record stays 150 while the saved
        // prefs start empty. 100 + 49 = 149 falls short, so there is no badge and no saved record,
        // and total money is 149.
        Engine.Reset();
        (Controller.money, Controller.distance, Controller.totalMoney) = (100, 49.9f, 0);
        Table();
        Engine.Run(2f);
        Assert.Null(GameObject.Find("NewHighScore(Clone)"));
        Assert.Equal((150, 0, 149), (Controller.record, PlayerPrefs.GetInt("Record"), PlayerPrefs.GetInt("TotalMoney")));
    }

    [Fact]
    public void HomeAndRestartLeaveTheTableAndRankingShowsTheRecord()
    {
        foreach (var (button, loading) in new[] { ("ScoreTableButtonHome", "BackGroundLoadingHome(Clone)"), ("ScoreTableButtonRestart", "BackGroundLoading(Clone)") })
        {
            Engine.Reset();
            GameObject table = Table();
            Tap(GameObject.Find(button));
            // Each reset empties the clone list. After skipping the table's own clone, the button
            // leaves just an ad and a loading screen, and the table is destroyed.
            Assert.Equal(new[] { "ShowAds(Clone)", loading }, Engine.clones.Skip(1).Select(c => c.name));
            Assert.False(table);
        }
        Controller.record = 321;
        Table();
        Tap(GameObject.Find("ScoreTableButtonRanking"));
        // Tapping ranking submits the record, 321, to the leaderboard.
        Assert.Equal(321, GoogleGPGS.Instance().best["YOUR_LEADERBOARD_ID"]);
        Controller.location = 2;
        // Clicking it with location 2 loads location03.
        Click(GameObject.Find("ScoreTableButtonRanking"));
        Assert.Equal("location03", Application.loadedLevelName);
    }

    [Fact]
    public void BannerLoadsShowsHidesWhilePlayingAndRefreshes()
    {
        AdmobAd ads = AdmobAd.Instance();
        Make("Banner", typeof(Admob_Banner_Load), typeof(Admob_Banner_Show), typeof(Admob_Banner_Hide), typeof(Admob_Banner_Refresh));
        GameObject refresh = Make("RefreshAds", typeof(RefreshAds));
        refresh.GetComponent<RefreshAds>().RefreshTime = 4;
        Engine.Run(2.1f);
        Assert.Equal((true, true, AdmobAd.BannerAdType.Universal_Banner_320x50, AdmobAd.AdLayout.Bottom_Centered),
            (ads.bannerLoaded, ads.bannerShown, ads.bannerType, ads.bannerLayout));
        Controller.canPlay = true;
        Engine.Run(1f);
        Assert.False(ads.bannerShown);
        // With a 4 s interval, 30 s in all gives refreshes at 4, 8, ... 28, which is seven.
        Engine.Run(26.9f);
        Assert.Equal(7, ads.bannerRefreshes);
        // Loading a level adds a refresh within 0.1 s, and the 4 s interval runs on from there.
        // The RefreshAds object survives the load.
        Application.LoadLevel("location01");
        Engine.Run(0.1f);
        Assert.Equal(8, ads.bannerRefreshes);
        Engine.Run(4f);
        Assert.Equal(9, ads.bannerRefreshes);
        Assert.True(refresh);
    }

    [Fact]
    public void ShowAdsShowsTheLoadedInterstitial()
    {
        Make("Controller", typeof(AudioSource));
        Make("GamePlayController", typeof(GamePlayController));
        Engine.Frame(0.1f);
        // ShowAds shows the interstitial that GamePlayController loaded, leaving none loaded.
        Make("ShowAds", typeof(ShowAds));
        Engine.Frame(0.1f);
        Assert.Equal((1, false), (AdmobAd.Instance().interstitialsShown, AdmobAd.Instance().interstitialLoaded));
    }
}
