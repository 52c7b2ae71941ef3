/*
 * Checks the runner games EndlessRoll, CrazyHop and Minigame3: scoring over time, jumps and
 * steering, pickups, obstacle recycling, speed-ups and the game over that saves a high score.
 * Active lists where the active objects with a tag lie along z. AssertGameOver checks the shared
 * end state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunnerTests
{
    /// <summary>
    /// Returns the sorted z positions of the active objects with the tag, so pooled objects that
    /// were moved can be compared as a set.
    /// </summary>
    static float[] Active(string tag)
    {
        return Engine.SceneObjects.Where(o => o.tag == tag && o.activeInHierarchy).Select(o => o.transform.position.z).OrderBy(z => z).ToArray();
    }

    /// <summary>
    /// Checks that game over shows, that the high score equals the score and is stored under the
    /// key, and that a second later the score has not changed. Returns the score.
    /// </summary>
    static string AssertGameOver(Game game, string key)
    {
        var shown = game.Show();
        string score = shown.Single(l => l.StartsWith("text ScoreText: ")).Substring(16);
        Assert.Contains("shown GameOverCanvas", shown);
        Assert.Contains("text HighScoreText: " + score, shown);
        Assert.Equal(int.Parse(score), PlayerPrefs.GetInt(key));
        game.Do("wait 1");
        Assert.Contains("text ScoreText: " + score, game.Show());
        return score;
    }

    [Fact]
    public void EndlessRollScoresJumpsCollectsCoinsAndEndsOnAFall()
    {
        var game = new Game("EndlessRoll").Do("wait 1");
        Assert.Contains("sound LevelMusic plays", game.Lines);
        Assert.Contains("text ScoreText: 15", game.Show());
        // The camera follows 8 units behind the ball on z.
        Assert.Equal(Game.At("Ball").z - 8, Game.At("Camera").z, 3);
        // The third jump, 0.1 s after it is made, still has an upward speed of 2.5 to 5.
        game.Do("click Ball PlayerJump", "wait 0.2", "click Ball PlayerJump", "wait 0.2", "click Ball PlayerJump", "wait 0.1");
        Assert.InRange(Game.Get<Rigidbody>("Ball").velocity.y, 2.5f, 5f);
        game.Do("wait 3");
        Assert.Contains("sound PickUpSound plays", game.Lines);
        Assert.Contains("text ScoreText: 205", game.Show());
        // A platform clone is active more than 10 ahead of the ball, so the track is built ahead
        // of it.
        Assert.Contains(Engine.SceneObjects, o => o.name.EndsWith("Platform(Clone)") && o.activeInHierarchy && o.transform.position.z > Game.At("Ball").z + 10);
        game.Do("click Ball PlayerLeftMoveDown", "wait 2");
        Assert.Equal(0, Time.timeScale);
        string best = AssertGameOver(game, "highscoreer");

        // A second run on the same host falls at once, and the earlier best is still shown and
        // stored.
        game.Start("EndlessRoll").Do("click Ball PlayerLeftMoveDown", "wait 2");
        Assert.Contains("text HighScoreText: " + best, game.Show());
        Assert.Equal(int.Parse(best), PlayerPrefs.GetInt("highscoreer"));
    }

    [Fact]
    public void CrazyHopScoresHopsAndEndsOnAWall()
    {
        var game = new Game("CrazyHop").Do("wait 1");
        Assert.Contains("text ScoreText: 15", game.Show());
        // The obstacles start 20 apart, from 20 to 80.
        Assert.Equal(new float[] { 20, 40, 60, 80 }, Active("Obstacle"));
        game.Do("click Ball PlayerJump", "wait 0.2");
        Assert.InRange(Game.At("Ball").y, 1.2f, 1.5f);
        game.Do("wait 5");
        Assert.Equal(0, Time.timeScale);
        AssertGameOver(game, "highscorech");
    }

    [Fact]
    public void CrazyHopMovesObstaclesLeftBehindToTheFarEnd()
    {
        // With seed 12, after four seconds the obstacle at 20 has moved to 100, past the far end.
        new Game("CrazyHop", 12).Do("wait 4");
        Assert.Equal(new float[] { 40, 60, 80, 100 }, Active("Obstacle"));
    }

    [Fact]
    public void Minigame3SteersAndEndsOnABlock()
    {
        var game = new Game("Minigame3").Do("wait 1");
        Assert.Contains("text ScoreText: 3", game.Show());
        // Blocks are 10 apart and ground pieces 20 apart.
        Assert.Equal(new float[] { 20, 30, 40 }, Active("Block"));
        Assert.Equal(new float[] { 20, 40, 60 }, Active("Ground"));
        // Holding Right for 0.1 s moves the ball 0.05 to 0.5 along x.
        game.Do("click Ball PlayerRightMoveDown", "wait 0.1", "click Ball PlayerRightMoveUp");
        Assert.InRange(Game.At("Ball").x, 0.05f, 0.5f);
        game.Do("wait 3");
        // Hitting a block removes both steer buttons and spawns the ball particles.
        Assert.Null(GameObject.Find("LeftButton"));
        Assert.Null(GameObject.Find("RightButton"));
        Assert.NotNull(GameObject.Find("BallParticles(Clone)"));
        AssertGameOver(game, "highscoremg3");
    }

    [Fact]
    public void Minigame3SpeedsUpEveryTenSecondsThreeTimes()
    {
        // There is no speed-up by 9 s. By 39 s the speed-up animation is playing, maxSpeed is 21,
        // the music pitch is 1.15, and blocks and ground have been moved forward.
        var game = new Game("Minigame3").Do("click Ball PlayerLeftMoveDown", "wait 9");
        Assert.False(Game.Get<Animation>("SpeedUpText").isPlaying);
        game.Do("wait 30");
        Assert.True(Game.Get<Animation>("SpeedUpText").isPlaying);
        Assert.Equal(21, Game.Get<BallControllerAb>("Ball").maxSpeed);
        Assert.Equal(1.15f, Game.Get<AudioSource>("LevelMusic").pitch, 3);
        Assert.True(Active("Block")[0] > 40 && Active("Ground")[0] > 60);
    }
}
