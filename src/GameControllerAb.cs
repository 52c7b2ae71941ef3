using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

/// <summary>
/// Runner controller. Score rises on a timer, and game over saves the high score under this game's
/// own PlayerPrefs key.
/// </summary>
public class GameControllerAb : MonoBehaviour
{
    public Text scoreText;
    public Text highscoreText;
    public int score;
    public GameObject gameOverCanvas;
    public AudioSource music;
    public GameSpeed gameSpeed;
    public GameObject leftButton;
    public GameObject rightButton;
    int highScore;

	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
        score = 0;
        if (MusicManager.musicEnabled)
        {
            music.Play();
        }
        // The first tick comes after 0.5 s and then every 0.2 s, so survival earns 5 points per
        // second.
        InvokeRepeating("IncreaseScore", 0.5f, 0.2f);
    }
	
    //increase the score as the person scores
	void IncreaseScore () {
        score++;
        scoreText.text = score.ToString();
	}

    //when the character dies
    public void GameOver()
    {
        //check if the player has set a new highscore
        SaveLoadHighScore();

        // Stopping the score tick and the speed-ups keeps the final score fixed on the game-over
        // screen.
        CancelInvoke ("IncreaseScore");
        gameSpeed.CancelSpeedUp();

        leftButton.SetActive(false);
        rightButton.SetActive(false);
        gameOverCanvas.SetActive(true);

        //try and show Chartboost ads
        ShowChartboostAds();
    }

    //save or load the highscore in PlayerPrefs
    void SaveLoadHighScore()
    {
        //load the highscore
        highScore = PlayerPrefs.GetInt("highscoremg3", 0);

        //if new score is higher than high score - set new high score and save
        if (score > highScore)
        {
            highScore = score;

            // Only a strictly higher score is written, so a tie leaves the stored value as it is.
            PlayerPrefs.SetInt ("highscoremg3", highScore);
        }
        highscoreText.text = highScore.ToString();
    }

    //check if ads should be shown on gameover
    void ShowChartboostAds()
    {
        // The integer range excludes 20, so values 0 to 4 give a 1 in 4 chance of an interstitial.
        int chance = Random.Range(0, 20);

        if( chance < 5 )
        {
            Chartboost.showInterstitial(CBLocation.GameOver);
        }
    }
}
