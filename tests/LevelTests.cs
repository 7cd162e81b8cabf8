/*
 * Plays levels 1 and 2 through Player and checks the shared static state after typed commands.
 * Each test starts with Player.Play, which loads the level and runs its first frame. It then sends
 * click, key, enter or wait commands and reads Time.timeScale, Application.loadedLevel,
 * PlayerPrefs, Player.Off and GUI.drawn. Pause and GameOver bring a level to the paused or ended
 * state first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Time, PlayerPrefs and isPause are static, shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays levels 1 and 2 through the player, with clicks at 1920x1080: pause (50, 100); pause menu
/// resume (960, 480), restart (960, 700), main menu (960, 900); game-over restart (960, 500),
/// main menu (960, 740).
/// </summary>
public class LevelTests
{
    static void Pause(int level)
    {
        Player.Play(level);
        Player.Command("click 50 100");
    }

    /// <summary>
    /// "enter" runs one frame that hands a collider with this tag to the Gameover object's
    /// OnTriggerEnter. "wait 2" runs ceil(2 × 64) = 128 more frames.
    /// </summary>
    static void GameOver(int level, string tag)
    {
        Player.Play(level);
        Player.Command("enter " + tag);
        Player.Command("wait 2");
    }

    [Theory, InlineData(1), InlineData(2)]
    public void PauseFreezesTheLevelAndShowsTheMenu(int level)
    {
        Pause(level);
        Assert.Equal(0, Time.timeScale);
        // Off lists inactive objects first, then objects whose AudioSource is off, each with "
        // audio" added. Level 2 never creates CarCanvas, so its list is shorter.
        Assert.Equal(level == 1 ? "Truckcanvas, TruckAudio, CarCanvas, GameController audio" : "Truckcanvas, TruckAudio, GameController audio", Player.Off());
        // The draw order of the pause menu is not checked, so the list is sorted before it is
        // compared.
        Assert.Equal(new[] { "menu", "pause", "pause banner", "restart", "resume" }, GUI.drawn.Order());
    }

    [Theory, InlineData(1), InlineData(2)]
    public void ResumePlaysOn(int level)
    {
        Pause(level);
        Player.Command("click 960 480");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("", Player.Off());
        // After resuming, the draw pass of that same frame draws only the pause button.
        Assert.Equal(new[] { "pause" }, GUI.drawn);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void RestartFromThePauseMenuLoadsTheLevelAgain(int level)
    {
        Pause(level);
        Player.Command("click 960 700");
        Assert.Equal(level, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("", Player.Off());
        Assert.Equal(new[] { "pause" }, GUI.drawn);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void MainMenuFromThePauseMenuLoadsLevel0(int level)
    {
        Pause(level);
        Player.Command("click 960 900");
        Assert.Equal(0, Application.loadedLevel);
        // Level 0 loads an empty scene, so no objects remain.
        Assert.Empty(Player.objects);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void EscapeClearsThePause(int level)
    {
        Pause(level);
        Player.Command("key Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("", Player.Off());
        Assert.Equal(new[] { "pause" }, GUI.drawn);
        // Unpaused, as at game over, Escape leaves all as it is.
        GameOver(level, "Truck");
        // The game-over state is saved here so it can be compared after Escape.
        string over = Player.Off();
        Player.Command("key Escape");
        Assert.Equal(over, Player.Off());
    }

    [Theory, InlineData(1, "Car15"), InlineData(2, "Truck")]
    public void ContactEndsTheGameTwoSecondsLater(int level, string tag)
    {
        Player.Play(level);
        Player.Command("enter " + tag);
        // 0.01 × 64 rounds up to one frame, so together with the enter frame, two frames have run.
        Player.Command("wait 0.01");
        Assert.Equal(1, PlayerPrefs.GetInt("gameover_ads"));
        // 1.9 × 64 = 121.6 rounds up to 122 frames, so 124 frames (about 1.94 s) have run since
        // contact, short of two seconds.
        Player.Command("wait 1.9");
        Assert.Equal(1, Time.timeScale);
        // 0.1 × 64 = 6.4 rounds up to 7 frames, so 131 frames (about 2.05 s) have run, past two
        // seconds.
        Player.Command("wait 0.1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(level == 1 ? "Truckcanvas, TruckAudio, CarCanvas, Gameover audio" : "Truckcanvas, TruckAudio", Player.Off());
        Assert.Equal(new[] { "pause", "restart", "menu", "game over banner" }, GUI.drawn);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void RestartFromGameOverLoadsTheLevelAgain(int level)
    {
        GameOver(level, "Truck");
        Player.Command("click 960 500");
        Assert.Equal(level, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("gameover_ads"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("", Player.Off());
    }

    [Theory, InlineData(1), InlineData(2)]
    public void MainMenuFromGameOverLoadsLevel0(int level)
    {
        GameOver(level, "Truck");
        Player.Command("click 960 740");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void OtherTagsEndNothing(int level)
    {
        // Car14 is not a tag that ends the game, so the full two seconds pass with nothing
        // changed.
        GameOver(level, "Car14");
        Assert.Equal(0, PlayerPrefs.GetInt("gameover_ads"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { "pause" }, GUI.drawn);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void ClickOnNoButtonChangesNothing(int level)
    {
        Pause(level);
        string paused = Player.Off();
        Player.Command("click 1800 1000");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(paused, Player.Off());
        // The click falls outside every button, so no button uses it, and the draw pass still
        // shows all five pause-menu items.
        Assert.Equal(5, GUI.drawn.Count);
    }
}
