/*
 * Runs a round's score and its end. Start resets time and score, plays music if enabled and adds 5
 * points every 0.2 seconds, and pickups add more through AddScore. GameOver stores a new best
 * score, stops scoring, shows the game over canvas, freezes time and may show an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

public class GameControllerEndRoll : MonoBehaviour {

	public Text scoreText;
	public Text highscoreText;
	public int score;
	public GameObject gameOverCanvas;
	public AudioSource music;
	
	private int highScore;

	void Start () {
		Time.timeScale = 1;
		score = 0;

		if (MusicManager.musicEnabled)
			music.Play ();

		InvokeRepeating ("IncreaseScore", 0.5f, 0.2f);
	}

	// Update is called once per frame
	void Update () {
	}

	void IncreaseScore()
	{
		score += 5;
		scoreText.text = score.ToString ();
	}

	public void AddScore(int scoreValue)
	{
		score += scoreValue;
		scoreText.text = score.ToString ();
	}
	
	public void GameOver()
	{
		SaveLoadHighScore ();
		CancelInvoke ("IncreaseScore");
		gameOverCanvas.SetActive (true);
		Time.timeScale = 0;

		ShowChartboostAds ();
	}

	void SaveLoadHighScore()
	{
		// load saved highscore
		highScore = PlayerPrefs.GetInt ("highscoreer", 0);
		
		if (score > highScore) {
			highScore = score;
			PlayerPrefs.SetInt ("highscoreer", highScore);
		}
		
		// display highscore
		highscoreText.text = highScore.ToString ();
	}

	void ShowChartboostAds()
	{
		// Random.Range(0, 20) returns 0 to 19, so 5 of the 20 values show the ad, one game over in
		// four.
		if (Random.Range (0, 20) < 5)
			Chartboost.showInterstitial(CBLocation.GameOver);
	}
}
