/*
 * Checks the main menu, the game mode and level select scenes: the startup ad, the URL and quit
 * actions, the music toggle across scenes, panel toggling, each mode's scene and level locking.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    const string White = ", colour RGBA(1.00, 1.00, 1.00, 1.00)";

    [Fact]
    public void MainMenuShowsTheStartupAdOnceOpensAddressesAndQuits()
    {
        var lines = new System.Collections.Generic.List<string>();
        // Uses Host directly and feeds commands through Run from a reader, one command per line.
        var host = new Example.Host(lines.Add);
        host.Start("MainMenu");
        host.Run(new StringReader("wait 1\nclick Menu RateGame\nclick Menu MoreGamesLoad\nclick Menu ExitGame\nshow\n"));
        // The startup interstitial appears exactly once even after more commands.
        Assert.Single(lines, "ad: interstitial shown at Startup");
        // The last three lines are the two URL opens and quit, so the show after quit adds no
        // lines.
        Assert.Equal(new[] { "open URL https://example.com/rate", "open URL https://example.com/more-games", "quit" }, lines.Skip(lines.Count - 3));
        Assert.Contains("scene GameMode loaded", new Game("MainMenu").Do("click Menu PlayGame").Lines);
    }

    [Fact]
    public void MusicChoiceLastsAcrossScenesAndMinigamesStopTheMusic()
    {
        var game = new Game("MainMenu").Do("click MusicButton OnButtonClicked", "click Menu PlayGame");
        // Turning music off prints exactly one play and then one stop. The choice survives the
        // load of GameMode, where the button shows MusicOff.
        Assert.Equal(new[] { "sound Music plays", "sound Music stops" }, game.Lines.Where(l => l.StartsWith("sound")));
        var shown = game.Show();
        Assert.Contains("image MusicButton: sprite MusicOff" + White, shown);
        Assert.Contains("music Music is off", shown);
        game.Do("click MusicButton OnButtonClicked");
        Assert.Contains("image MusicButton: sprite MusicOn" + White, game.Show());
        game.Do("click GameModeManager LoadCrazyHop");
        // Loading CrazyHop stops the music just before the scene loads. Only one Music object
        // remains after the scene changes.
        Assert.Equal("sound Music stops", game.Lines[game.Lines.IndexOf("scene CrazyHop loaded") - 1]);
        Assert.Single(Engine.SceneObjects, o => o.tag == "Music");
    }

    [Fact]
    public void EachGameModeLoadsItsScene()
    {
        // Each LoadX method loads the scene named X.
        foreach (string scene in new[] { "LevelSelect", "EndlessRoll", "CrazyHop", "Minigame3", "Minigame4", "Minigame5" })
            Assert.Contains("scene " + scene + " loaded", new Game("GameMode").Do("click GameModeManager Load" + scene).Lines);
    }

    [Fact]
    public void InfoButtonShowsThenHidesThePanel()
    {
        var game = new Game("MainMenu").Do("click InfoButton OnButtonClicked");
        Assert.Contains("shown InfoPanel", game.Show());
        game.Do("click InfoButton OnButtonClicked");
        Assert.DoesNotContain("shown InfoPanel", game.Show());
    }

    /// <summary>
    /// At first only Level1 is unlocked and labelled. Clicking the locked Level2 loads nothing, so
    /// the last scene line is Level1.
    /// </summary>
    [Fact]
    public void OnlyTheFirstLevelIsOpenAtFirst()
    {
        var game = new Game("LevelSelect");
        var shown = game.Show();
        Assert.Contains("image Level1Button: sprite Unlocked" + White, shown);
        Assert.Contains("text Level1Text: Level 1", shown);
        Assert.Contains("image Level2Button: sprite Locked" + White, shown);
        Assert.DoesNotContain("text Level2Text: Level 2", shown);
        game.Do("click Level2Button OnButtonClicked", "click Level1Button OnButtonClicked");
        Assert.Equal("scene Level1 loaded", game.Lines.Last(l => l.StartsWith("scene")));
    }
}
