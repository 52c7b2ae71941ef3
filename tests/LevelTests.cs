/*
 * Checks the Level1 scene: the time slider countdown, button and tilt movement, the time pickup,
 * the moving platform and orbiting obstacle, camera swipes, reaching the finish, and pause and
 * resume with the music setting. Red and Green are the Fill image lines for the low-time and
 * refilled states.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    const string Red = "image Fill: sprite none, colour RGBA(1.00, 0.00, 0.00, 1.00)";
    const string Green = "image Fill: sprite none, colour RGBA(0.00, 1.00, 0.00, 1.00)";

    [Fact]
    public void TimeRunsDownIntoGameOver()
    {
        // Four seconds in, the slider reads 5.98.
        var game = new Game("Level1").Do("wait 4");
        Assert.Contains("slider TimeSlider: 5.98", game.Show());
        game.Do("wait 3");
        // By seven seconds the fill has turned red.
        Assert.Contains(Red, game.Show());
        game.Do("wait 3");
        var shown = game.Show();
        // At ten seconds the slider is at zero, game over shows, the pause button is removed and
        // time stops.
        Assert.Contains("slider TimeSlider: 0.00", shown);
        Assert.Contains("shown GameOverCanvas", shown);
        Assert.Null(GameObject.Find("PauseButton"));
        Assert.Equal(0, Time.timeScale);
        // With this seed a fall's game over shows an ad (ArenaTests); running out of time shows none.
        Assert.DoesNotContain(game.Lines, l => l.StartsWith("ad:"));
    }

    [Fact]
    public void ButtonsPushTheBallRampingUpAndTiltSteersIt()
    {
        new Game("Level1").Do("press UpButton 0 0", "wait 1");
        // After one second of Up the ball has covered less ground than its final speed would give,
        // which shows the push ramps up.
        Assert.InRange(Game.At("Ball").z, 1.6f, 2f);
        Assert.InRange(Game.Get<Rigidbody>("Ball").velocity.z, 4.5f, 5.5f);
        // After Down is released the ball keeps about the same backward speed for another second.
        new Game("Level1").Do("press DownButton 0 0", "wait 1", "release DownButton 0 0", "wait 1");
        Assert.InRange(Game.Get<Rigidbody>("Ball").velocity.z, -5.5f, -4.5f);
        // A tilt of -0.5 moves the ball to about x -2.5 in one second.
        new Game("Level1").Do("tilt -0.5", "wait 1");
        Assert.InRange(Game.At("Ball").x, -2.6f, -2.4f);
    }

    [Fact]
    public void TimePickupAddsItsSecondsWithParticlesAndAPassingText()
    {
        var game = new Game("Level1").Do("wait 7");
        Assert.Contains(Red, game.Show());
        // Rolling forward from the red state picks up the time bonus: the fill turns green, a +5
        // text clone appears, particles play and about six seconds remain. The text clone is gone
        // three seconds later.
        game.Do("press UpButton 0 0", "wait 1", "release UpButton 0 0", "wait 1");
        var shown = game.Show();
        Assert.Contains(Green, shown);
        Assert.Contains("text TimeText(Clone): +5", shown);
        Assert.True(Game.Get<ParticleSystem>("TimePickup").isPlaying);
        Assert.InRange(Game.Get<GameController>("GameController").timeRemaining, 5.8f, 6.1f);
        game.Do("wait 3");
        Assert.DoesNotContain("text TimeText(Clone): +5", game.Show());
    }

    [Fact]
    public void PlatformCarriesTheBallObstacleOrbitsAndSwipesTurnTheCamera()
    {
        var game = new Game("Level1");
        Assert.NotNull(Game.Get<Skybox>("Camera").material);
        Vector3 obstacle = Game.At("Obstacle");
        // A 4-pixel swipe leaves the camera's yaw at 0, and a 12-pixel swipe turns it 5 degrees;
        // the third argument is the number of decimal places compared.
        game.Do("swipe 4 0");
        Assert.Equal(0, Game.Get<Transform>("Camera").eulerAngles.y, 2);
        game.Do("swipe 12 0");
        Assert.Equal(5, Game.Get<Transform>("Camera").eulerAngles.y, 2);
        game.Do("press UpButton 0 0", "wait 1", "release UpButton 0 0", "wait 3");
        // The platform stays 2 from (0,0,19) and has moved off x 2, and the ball's x follows it,
        // which shows the ball is carried.
        Vector3 platform = Game.At("Platform");
        Assert.InRange((platform - new Vector3(0, 0, 19)).magnitude, 1.99f, 2.01f);
        Assert.NotEqual(2, platform.x, 1);
        Assert.Equal(platform.x, Game.At("Ball").x, 1);
        // The obstacle keeps its x and stays 2 from (7,2,12), so it circles in the y-z plane.
        Vector3 moved = Game.At("Obstacle");
        Assert.Equal(obstacle.x, moved.x);
        Assert.NotEqual(obstacle.z, moved.z, 1);
        Assert.InRange((moved - new Vector3(7, 2, 12)).magnitude, 1.99f, 2.01f);
    }

    [Fact]
    public void ReachingTheFinishCompletesTheLevelAndOpensTheNext()
    {
        // Holding Up for five seconds reaches the finish. After Start reloads LevelSelect on the
        // same host, Level2 shows as unlocked and can be loaded.
        var game = new Game("Level1").Do("press UpButton 0 0", "wait 5");
        Assert.Contains("shown LevelCompleteCanvas", game.Show());
        Assert.Null(GameObject.Find("PauseButton"));
        Assert.Equal(0, Time.timeScale);
        game.Start("LevelSelect");
        Assert.Contains("image Level2Button: sprite Unlocked, colour RGBA(1.00, 1.00, 1.00, 1.00)", game.Show());
        game.Do("click Level2Button OnButtonClicked");
        Assert.Contains("scene Level2 loaded", game.Lines);
    }

    [Fact]
    public void PauseStopsTimeAndMusicAndResumePlaysItOnlyWhenOn()
    {
        // The menu path from MainMenu to Level1.
        string[] toLevel = { "click Menu PlayGame", "click GameModeManager LoadLevelSelect", "click Level1Button OnButtonClicked" };
        var game = new Game("MainMenu").Do(toLevel).Do("click PauseButton OnPauseGame");
        Assert.Contains("shown PauseCanvas", game.Show());
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("sound Music pauses", game.Lines.FindLast(l => l.StartsWith("sound")));
        game.Do("click ResumeButton OnResumeGame");
        Assert.Equal("sound Music plays", game.Lines.FindLast(l => l.StartsWith("sound")));
        Assert.DoesNotContain("shown PauseCanvas", game.Show());
        Assert.Equal(1, Time.timeScale);

        // With music turned off in the main menu, resume does not play it, so the last sound line
        // stays "stops".
        game = new Game("MainMenu").Do("click MusicButton OnButtonClicked").Do(toLevel).Do("click PauseButton OnPauseGame", "click ResumeButton OnResumeGame");
        Assert.Equal("sound Music stops", game.Lines.FindLast(l => l.StartsWith("sound")));
    }
}
