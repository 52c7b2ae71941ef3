using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

/// <summary>
/// Paddle controller. Score changes only through paddle hits, and game over saves the high score
/// under this game's own key.
/// </summary>
public class GameControllerPing : MonoBehaviour
{
    public Text scoreText;
    public Text highscoreText;
    public int score;
    public GameObject gameOverCanvas;
    public PaddleMovement paddleMovement;
    int highScore;
    
    // Use this for initialization
    void Start ()
    {
        Time.timeScale = 1;
        score = 0;
    }
    
    //add score when a point is scored
    public void AddScore(int scoreValue)
    {
        score += scoreValue;
        scoreText.text = score.ToString();
    }
    
    //if the ball falls off the level, we block paddle movement
    public void BlockPaddleMovement()
    {
        // Called when the ball falls, so the paddle stops responding during the delay before game
        // over.
        paddleMovement.enabled = false;
    }

    //show game over screen and save highscore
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
        highScore = PlayerPrefs.GetInt("highscoremg5", 0);
        
        //if new score is higher than high score - set new high score and save
        if (score > highScore)
        {
            highScore = score;
            
            // Only a strictly higher score is written, so a tie leaves the stored value as it is.
            PlayerPrefs.SetInt ("highscoremg5", highScore);
        }
        highscoreText.text = highScore.ToString();
    }
    
    //check if ads should be shown on gameover
    void ShowChartboostAds()
    {
        // Values run from 0 to 19, and 0 to 4 give a 25% chance of an ad.
        int chance = Random.Range(0, 20);
        
        if( chance < 5 )
        {
            Chartboost.showInterstitial(CBLocation.GameOver);
        }
    }
}
