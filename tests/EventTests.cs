/*
 * Checks game-event components. CheckFirstInput dispatches StartGame on the first input and turns
 * itself off. CountDownLabel shows a timed list of strings when StartGame carries its UID, then
 * dispatches GameOver. GameLauncher keeps one instance and loads, saves and wraps levels by build
 * index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Aya.Events;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EventTests : EngineTest
{
    class Heard : MonoListener
    {
        public readonly List<string> events = new List<string>();
        [Listen(GameEvent.StartGame)] void OnStartGame(string data) => events.Add("StartGame " + data);
        [Listen(GameEvent.GameOver)] void OnGameOver(string data) => events.Add("GameOver " + data);
    }

    [Fact]
    public void CheckFirstInputDispatchesStartGameOnceOnTheFirstInput()
    {
        foreach (var input in new Action[] { () => Input.PressButton("Fire1"), () => Input.SetAxis("Shoulder", -1),
                     () => Input.SetAxis("Horizontal", 0.2f), () => Input.SetAxis("Vertical", 1) })
        {
            // Each input is tried on a fresh engine, since the constructor resets only once per
            // test.
            Engine.Reset();
            var heard = Add<Heard>("heard");
            var check = Add<CheckFirstInput>("check");
            Engine.Run(0.1f);
            Assert.Empty(heard.events);
            input();
            Engine.Run(0.1f);
            // The data is empty, giving the entry "StartGame " with a trailing space; a single
            // entry means it fired once.
            Assert.Equal(new[] { "StartGame " }, heard.events);
            Assert.False(check.enabled);
        }
    }

    CountDownLabel NewCountDown(string uid, Text text)
    {
        var go = new GameObject("count down");
        // Kept inactive so the label becomes active only once its text, strings and UID are set.
        go.SetActive(false);
        var label = go.AddComponent<CountDownLabel>();
        label.label = text;
        label.stringList = new[] { "3", "2", "1" };
        label.UID = uid;
        go.SetActive(true);
        return label;
    }

    [Fact]
    public void CountDownStartsOnItsUidShowsAnEntryASecondThenDispatchesItsEnd()
    {
        var heard = Add<Heard>("heard");
        var text = Add<Text>("text");
        var label = NewCountDown("hud", text);
        var silent = NewCountDown("", Add<Text>("other text"));
        Engine.Frame();

        // Only a StartGame whose data equals the label's UID starts it; a label with an empty UID
        // stays silent even for empty data.
        UEvent.Dispatch(GameEvent.StartGame, "other");
        Engine.Run(0.5f);
        Assert.Equal("", text.text);
        UEvent.Dispatch(GameEvent.StartGame, "");
        Engine.Run(0.5f);
        Assert.Equal("", silent.label.text);

        UEvent.Dispatch(GameEvent.StartGame, "hud");
        Engine.Frame();
        Assert.Equal("3", text.text);
        // Each string shows for a second. GameOver with the UID goes out as the last string
        // appears at 2 s, and the text clears a second later.
        Engine.Run(1f);
        Assert.Equal("2", text.text);
        Assert.DoesNotContain("GameOver hud", heard.events);
        Engine.Run(1f);
        Assert.Equal("1", text.text);
        Assert.Contains("GameOver hud", heard.events);
        Engine.Run(0.9f);
        Assert.Equal("1", text.text);
        Engine.Run(0.2f);
        Assert.Equal("", text.text);

        label.StartCountDown();
        Engine.Run(1.1f);
        // Calling StartCountDown again mid count restarts from the first string.
        label.StartCountDown();
        Engine.Frame();
        Assert.Equal("3", text.text);

        UnityEngine.Object.Destroy(label.gameObject);
        Engine.Run(3.5f);
        text.text = "gone";
        UEvent.Dispatch(GameEvent.StartGame, "hud");
        Engine.Run(1.5f);
        Assert.Equal("gone", text.text);
    }

    [Fact]
    public void GameLauncherLoadsSavesAndWrapsLevels()
    {
        SceneManager.sceneCountInBuildSettings = 4;
        var launcher = Add<GameLauncher>("launcher");
        var second = Add<GameLauncher>("second launcher");
        Engine.Frame();
        Assert.True(second == null);
        Assert.Same(launcher, GameLauncher.instance);
        Assert.Equal(60, Application.targetFrameRate);

        // LoadLevel(n) opens build index n + 1, so with 4 scenes only levels 0 to 2 exist; level 3
        // would be index 4, so it logs "Scene not exists!" and changes nothing.
        launcher.LoadLevel(1);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        var log = new StringWriter();
        var stdout = Console.Out;
        Console.SetOut(log);
        // The log is read from Console output, which is restored in finally even if the call
        // throws.
        try { launcher.LoadLevel(3); }
        finally { Console.SetOut(stdout); }
        Assert.Contains("Scene not exists!", log.ToString());
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);

        // Next goes from index 3 back to 1, wrapping past the last level and skipping index 0.
        launcher.LoadLevelNext();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        launcher.LoadLevelNext();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        launcher.LoadLevel(2);
        SceneManager.LoadScene(0);
        // The saved level is the last one LoadLevel opened (level 2, index 3), not scene 0 loaded
        // directly.
        launcher.LoadSavedLevel();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);

        UEvent.Dispatch(GameEvent.LoadLevelNext);
        // The event's load is delayed: no change after 0.5 s, index 3 wraps to 1 by 0.7 s.
        Engine.Run(0.5f);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Engine.Run(0.2f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.True(launcher != null);
    }
}
