/*
 * Plays the arena minigames 4 and 5 and a Level1 fall through Game, and checks the printed lines,
 * scene objects, rigidbodies and PlayerPrefs high scores. Each test builds its own Game, so each
 * starts from a fresh scene with a chosen random seed. Gives reads what the last clicked method
 * returned, which lets the joystick and touch pad tests check direction values one call at a time.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ArenaTests
{
    /// <summary>
    /// Returns the text after " gives " in the last printed line, which is the result of the last
    /// clicked method; if that line has no " gives ", indexing [1] throws.
    /// </summary>
    static string Gives(Game game) { return game.Lines.Last().Split(" gives ")[1]; }

    [Fact]
    public void Minigame4WaitsForStartThenEndsASecondAfterAnEnemyHit()
    {
        // Before StartGame is clicked, a second passes without any enemy spawning.
        var game = new Game("Minigame4").Do("wait 1");
        Assert.Null(GameObject.FindGameObjectWithTag("Enemy"));
        game.Do("click StartButton StartGame", "wait 1");
        var shown = game.Show();
        Assert.DoesNotContain("shown InstructionPanel", shown);
        Assert.Contains("text ScoreText: 2", shown);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Enemy"));
        var movement = Game.Get<BallMovementArena>("Ball");
        while (movement.enabled) game.Do("wait 0.1");
        // Substring(16) strips the 16 characters of "text ScoreText: " and leaves the number.
        string score = game.Show().Single(l => l.StartsWith("text ScoreText: ")).Substring(16);
        Assert.Contains("sound DestroySound plays", game.Lines);
        Assert.Equal(Vector3.zero, Game.Get<Rigidbody>("Ball").velocity);
        Assert.DoesNotContain("shown GameOverCanvas", game.Show());
        // The game over canvas appears one second after the hit, and by then the score has not
        // changed.
        game.Do("wait 1");
        shown = game.Show();
        Assert.Contains("text ScoreText: " + score, shown);
        Assert.Contains("shown GameOverCanvas", shown);
        Assert.Contains("text HighScoreText: " + score, shown);
        Assert.Equal(int.Parse(score), PlayerPrefs.GetInt("highscoremg4"));
    }

    [Fact]
    public void Minigame4JoystickSteersToCoinsAndEnemiesComeEvery15Seconds()
    {
        // Seed 9 fixes the spawns. The press is at (150,150) and the drag at (400,160), an offset
        // of (250,10); the knob ends at (250,160), so the x offset is held to 100 and y keeps 10.
        var game = new Game("Minigame4", 9).Do("click StartButton StartGame", "press Joystick 150 150", "drag Joystick 400 160");
        Assert.Equal(new Vector3(250, 160, 0).ToString(), Game.At("Joystick").ToString());
        game.Do("click Joystick GetDirection");
        // The direction is the held offset over 100: (100,10) gives (1.00, 0.10).
        Assert.Equal("(1.00, 0.10)", Gives(game));
        game.Do("wait 1");
        Assert.Contains("sound PickUpSound plays", game.Lines);
        Assert.Contains("text ScoreText: 12", game.Show());
        Assert.NotNull(GameObject.FindGameObjectWithTag("Coin"));
        // Releasing sets the direction to zero and returns the knob to the press point.
        game.Do("release Joystick 0 0", "click Joystick GetDirection");
        Assert.Equal("(0.00, 0.00)", Gives(game));
        Assert.Equal(new Vector3(150, 150, 0).ToString(), Game.At("Joystick").ToString());
        // Fifteen seconds after the start the level rises to 2, and two enemies stand inside ±10
        // on x and z.
        game.Do("wait 14");
        Assert.Contains("text LevelText: Level 2", game.Show());
        var enemies = Engine.SceneObjects.Where(o => o.tag == "Enemy").Select(o => o.transform.position).ToList();
        Assert.Equal(2, enemies.Count);
        Assert.All(enemies, e => Assert.True(e.x > -10 && e.x < 10 && e.z > -10 && e.z < 10));
    }

    [Fact]
    public void Minigame5LaunchesOnStartScoresPaddleHitsAndEndsAfterAFall()
    {
        // Before StartGame, waiting and swiping leave the ball and paddle where they started.
        var game = new Game("Minigame5").Do("wait 1", "swipe 100 0");
        Assert.Equal(new Vector3(0, 10, 0), Game.At("Ball"));
        Assert.Equal(new Vector3(0, 2, 0), Game.At("Paddle"));
        game.Do("click StartButton StartGame");
        var controller = Game.Get<GameControllerPing>("GameController");
        // Each swipe is the ball-to-paddle offset times 12, which keeps the paddle under the ball.
        // The loop stops at the first score or after 600 swipes.
        for (int i = 0; i < 600 && controller.score == 0; i++)
        {
            Vector3 d = Game.At("Ball") - Game.At("Paddle");
            game.Do("swipe " + d.x * 12 + " " + d.z * 12);
        }
        Assert.Contains("sound BounceSound plays", game.Lines);
        Assert.InRange(Game.Get<Rigidbody>("Ball").velocity.magnitude, 1, 35);
        // An oversized swipe pins the paddle to the corner limit (15.5, 2, -15.5).
        game.Do("swipe 10000 -10000");
        Assert.Equal(new Vector3(15.5f, 2, -15.5f), Game.At("Paddle"));
        while (Game.At("Ball").y >= 0) game.Do("wait 0.1");
        // Once the ball falls below y 0, swipes no longer move the paddle. Game over comes after
        // 0.8 s but by 1.1 s.
        game.Do("swipe -100 0", "wait 0.8");
        Assert.Equal(new Vector3(15.5f, 2, -15.5f), Game.At("Paddle"));
        Assert.DoesNotContain("shown GameOverCanvas", game.Show());
        game.Do("wait 0.3");
        var shown = game.Show();
        Assert.Contains("shown GameOverCanvas", shown);
        Assert.Contains("text HighScoreText: " + controller.score, shown);
        Assert.Equal(controller.score, PlayerPrefs.GetInt("highscoremg5"));
    }

    [Fact]
    public void AFallEndsTheLevelWithAnAdByChance()
    {
        const string ad = "ad: interstitial shown at Game Over";
        // With seed 1 the fall's game over shows an interstitial; with seed 2 it does not.
        Assert.Contains(ad, new Game("Level1", 1).Do("press DownButton 0 0", "wait 5").Lines);
        Assert.DoesNotContain(ad, new Game("Level1", 2).Do("press DownButton 0 0", "wait 5").Lines);
    }

    [Fact]
    public void TouchPadEasesTowardTheDragAndBackOnRelease()
    {
        // The drag is 12 to the right. Each GetDirection moves at most 5 toward the target, giving
        // 5, 10, 12; after release the target is 0, so 12 falls to 7.
        var game = new Game("Minigame4").Do("press TouchPad 10 10", "drag TouchPad 22 10");
        string[] seen = new string[4];
        for (int i = 0; i < 3; i++) seen[i] = Gives(game.Do("click TouchPad GetDirection"));
        seen[3] = Gives(game.Do("release TouchPad 22 10", "click TouchPad GetDirection"));
        Assert.Equal(new[] { "(5.00, 0.00)", "(10.00, 0.00)", "(12.00, 0.00)", "(7.00, 0.00)" }, seen);
    }

    [Fact]
    public void TapSavesAScreenshot()
    {
        // Deleting the file first means the existence check can only pass if the tap wrote it.
        File.Delete("mg4icon.png");
        Assert.Contains("screenshot saved mg4icon.png", new Game("Minigame4").Do("tap").Lines);
        Assert.True(File.Exists("mg4icon.png"));
    }
}
