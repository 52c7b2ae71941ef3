using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

/// <summary>
/// Arena controller. Score ticks with time and rises with coins, and game over saves the high score
/// under this game's own key.
/// </summary>
public class GameControllerArena : MonoBehaviour
{
    public Text scoreText;
    public Text highscoreText;
    public int score;
    public GameObject gameOverCanvas;
    public EnemySpawn enemySpawn;
    int highScore;

	void Start ()
    {
        Time.timeScale = 1;
        score = 0;
        // One point every 0.5 s after a 0.5 s delay, that is 2 points per second survived.
        InvokeRepeating("IncreaseScore", 0.5f, 0.5f);
    }
	
	void IncreaseScore ()
    {
        score++;
        scoreText.text = score.ToString();
	}

    //cancel inc score when game ov
    public void CancelIncScore()
    {
        CancelInvoke("IncreaseScore");
    }

    public void CancelEnemySpawn()
    {
        enemySpawn.CancelSpawn();
    }

    //add score when a point is scored
    public void AddScore(int scoreValue)
    {
        score += scoreValue;
        scoreText.text = score.ToString();
    }

    /// <summary>
    /// The score tick and enemy spawns are cancelled on collision, so the score stays fixed during
    /// the 1 s delay before this runs.
    /// </summary>
    public void GameOver()
    {
        SaveLoadHighScore();

        gameOverCanvas.SetActive(true);

        //try and show Chartboost ads
        ShowChartboostAds();
    }

    //save or load the highscore in PlayerPrefs
    void SaveLoadHighScore()
    {
        //load the highscore
        highScore = PlayerPrefs.GetInt("highscoremg4", 0);

        //if new score is higher than high score - set new high score and save
        if (score > highScore)
        {
            highScore = score;

            // Only a strictly higher score is saved.
            PlayerPrefs.SetInt ("highscoremg4", highScore);
        }
        highscoreText.text = highScore.ToString();
    }

    //check if ads should be shown on gameover
    void ShowChartboostAds()
    {
        // Values run from 0 to 19, so values below 5 show an ad one game in four.
        int chance = Random.Range(0, 20);

        if( chance < 5 )
        {
            Chartboost.showInterstitial(CBLocation.GameOver);
        }
    }
}
