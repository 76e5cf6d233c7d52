/*
 * Drives the game through the runner in example/: each test sends keys, collisions and waits, then
 * checks the loaded level, the labels drawn in the last frame and the scripts' static state. The
 * constructor resets saved prefs and the time scale and reloads the menu, because statics persist
 * from one test to the next. Waits count frames at 50 a second, so 2.1 seconds covers a two-second
 * delay with a margin.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scripts share static state, as in Unity. Each test runs the levels through the start.
public class GameTests {
    public GameTests() {
        // Zero means the demo; Buy sets it to 1, which would otherwise carry into later tests.
        PlayerPrefs.SetInt("IAPPro3", 0);
        PlayerPrefs.SetInt("Level_Save", 0);
        Time.timeScale = 1;
        Program.LoadLevel(0);
    }

    static void StartGame() {
        Program.Key("o");
        // 'o' loads the stage screen, which moves on to level 1 after two seconds.
        Program.Wait(2.1f);
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>
    /// Checks a two-second delay: still on the old level after 1.9 s (95 frames), switched by 2.1 s
    /// (105 frames).
    /// </summary>
    static void TwoSecondsLater(int level) {
        int before = Application.loadedLevel;
        Program.Wait(1.9f);
        Assert.Equal(before, Application.loadedLevel);
        Program.Wait(0.2f);
        Assert.Equal(level, Application.loadedLevel);
    }

    static bool Shows(string label) {
        return GUI.labels.Contains(label);
    }

    static int Count(string name) {
        return GameObject.scene.FindAll(o => o.name == name).Count;
    }

    // a paid store's answer, which the store stand-in never gives
    static void Buy(string product) {
        // Precondition: the menu level is loaded, so scene[0] is the Menu object; on level 1 it is
        // GUI, GetComponent gives null and the call throws.
        GameObject.scene[0].GetComponent<PurchaseManager>().OuyaPurchaseOnSuccess(new OuyaSDK.Product { identifier = product });
    }

    static void BreakAll() {
        while (Program.Find("wall") != null) Program.Hit("wall");
    }

    [Fact]
    public void TitleMenuStartsTheStageScreenThenTheGame() {
        // Set first so that the check below proves 'o' clears it.
        GUIScript.Load_Scene_Open = true;
        Program.Key("o");
        // Key's frame only asks for level 2, which is swapped in after it; this frame draws the
        // stage screen's labels.
        Program.Frame();
        Assert.True(Shows(" Stage " + GUIScript2.AddLevel));
        Assert.False(GUIScript.Load_Scene_Open);
        TwoSecondsLater(1);
    }

    [Fact]
    public void DemoWallIsTwoFullRowsFullVersionFiveToTwelveRows() {
        StartGame();
        // Two rows of 14 places, all filled.
        Assert.Equal(28, RandomBlockScript.BlocksPlaced);
        Assert.Equal(28, GameObject.scene.FindAll(o => o.tag == "wall").Count);
        Assert.Equal(0, Count("Nullblock"));
        Program.LoadLevel(0);
        Buy("YOUR_PRODUCT_ID");
        StartGame();
        int places = Count("block") + Count("Nullblock");
        // Blocks and Nullblock fillers together fill whole rows: a multiple of 14 from 70 to 168.
        Assert.True(places % 14 == 0 && places >= 5 * 14 && places <= 12 * 14, places + " places");
        Assert.Equal(Count("block"), RandomBlockScript.BlocksPlaced);
    }

    [Fact]
    public void HittingABlockScoresTenAndBreaksItTheBarScoresNothing() {
        StartGame();
        int score = ballScript.score;
        Program.Hit("wall");
        Assert.Equal(27, Count("block"));
        Assert.Equal(1, ballScript.BlocksHit);
        Program.Hit("bar");
        // The block gave 10 and the bar nothing, so the total is exactly score + 10.
        Assert.Equal(score + 10, ballScript.score);
        Assert.True(Shows("    Score :  " + (score + 10)));
    }

    [Fact]
    public void LeavingByTheBottomIsGameOverThenTheMenu() {
        StartGame();
        Program.Exit("cube_4");
        Assert.True(Shows(" Game  Over"));
        TwoSecondsLater(0);
    }

    [Fact]
    public void AfterThreeHundredSecondsTimeOutThenTheMenu() {
        StartGame();
        Program.Wait(299.8f);
        Assert.True(Shows("    Time  1"));
        Program.Wait(0.2f);
        Assert.True(Shows(" Time Out "));
        // Escape must not pause once time is out, so the menu still follows.
        Program.Key("escape");
        Program.Wait(2.1f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ClearingTheWallAddsTheBonusOnceThenTheDemoEnds() {
        StartGame();
        int score = ballScript.score;
        BreakAll();
        Program.Wait(1);
        Assert.True(Shows(" Perfect  +10000  Score "));
        // 28 blocks at 10 each plus a single 10000 bonus: 10280 more than before.
        Assert.Equal(score + 28 * 10 + 10000, ballScript.score);
        Program.Key("escape");
        Program.Wait(1.1f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ClearingTheWallInTheFullVersionGoesToTheNextStageAndSavesIt() {
        Buy("YOUR_PRODUCT_ID");
        StartGame();
        int stage = GUIScript2.AddLevel;
        BreakAll();
        int left = GUIScript.SecondsLeft;
        Program.Wait(2.1f);
        // The clock stays frozen once the wall is cleared.
        Assert.Equal(left, GUIScript.SecondsLeft);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(stage + 1, GUIScript2.AddLevel);
        Assert.Equal(stage + 1, PlayerPrefs.GetInt("Level_Save"));
    }

    [Fact]
    public void EscapePausesTheClockOGoesOnAGoesToTheMenu() {
        StartGame();
        Program.Key("escape");
        Assert.True(Shows(" pause "));
        float time = GUIScript.ElapsedTime;
        Program.Wait(3);
        // Three seconds of frames while paused must leave the clock where it was.
        Assert.Equal(time, GUIScript.ElapsedTime);
        Program.Key("o");
        Assert.False(Shows(" pause "));
        Program.Wait(1);
        Assert.True(GUIScript.ElapsedTime > time);
        Program.Key("escape");
        Program.Key("a");
        Assert.Equal(0, Application.loadedLevel);
        // 'a' also puts timeScale back to 1, so the menu does not run frozen.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheStoreAnswersUnpaidOnlyTheRightProductUnlocks() {
        StringWriter log = new StringWriter();
        // Debug.Log writes to Console, so capturing Console catches the store's logged answer.
        Console.SetOut(log);
        Program.Key("y");
        Assert.Contains("OuyaPurchaseOnCancel", log.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("IAPPro3"));
        // A product with any other identifier unlocks nothing.
        Buy("OTHER");
        Assert.Equal(0, PlayerPrefs.GetInt("IAPPro3"));
        Buy("YOUR_PRODUCT_ID");
        Assert.Equal(1, PlayerPrefs.GetInt("IAPPro3"));
    }

    [Fact]
    public void LoadGoesToTheSavedStageOnlyWhenOneIsSaved() {
        // With no stage saved, 'u' leaves the menu in place.
        Program.Key("u");
        Assert.Equal(0, Application.loadedLevel);
        PlayerPrefs.SetInt("Level_Save", 4);
        Program.Key("u");
        Program.Frame();
        Assert.True(Shows(" Stage 4"));
        Assert.True(GUIScript.Load_Scene_Open);
    }
}
