/*
 * Runs a countdown shown on a slider that turns red in its last third, and ends the game when time
 * runs out or another script calls GameOver. Ending freezes time, shows the game-over canvas,
 * hides pause, and may show an ad only when the end was not a timeout.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour 
{
	public Slider timeSlider;
	public float maxSliderValue = 10.0f;
	public float minSliderValue = 0.0f;

	public float timeRemaining = 10.0f;
	public GameObject gameOverCanvas;
	public GameObject pauseButton;
	public bool gameOver = false;
	float lowTimeTreshold;
	public Image sliderImage;
	Color sliderInitColor;
	bool outOfTime = false;


	void Start()
	{
		timeSlider.minValue = minSliderValue;
		timeSlider.maxValue = maxSliderValue;
		Time.timeScale = 1.0f;
		lowTimeTreshold = maxSliderValue / 3.0f;
		sliderInitColor = sliderImage.color;
	}

	// Update is called once per frame
	void Update ()
	{
		if(gameOver == false)
		{
			timeRemaining -= Time.deltaTime;
			timeSlider.value = timeRemaining;
			TimeSliderColor();
			if(timeRemaining <= 0)
			{
				outOfTime = true;
				GameOver();
			}
		}
	}
	public void GameOver()
	{
		gameOver = true;
		gameOverCanvas.SetActive(true);
		pauseButton.SetActive(false);
		Time.timeScale = 0.0f;
		if(!outOfTime)
		{
			ShowChartboostAds();
		}
	}

	void TimeSliderColor()
	{
		if(timeRemaining < lowTimeTreshold)
		{
			sliderImage.color = Color.red;
		}
		else
		{
			sliderImage.color = sliderInitColor;
		}
	}

	void ShowChartboostAds()
	{
		// The integer Range excludes 20, so 5 of 20 values pass, about a one-in-four chance.
		if(Random.Range(0,20) < 5)
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameOver);
		}
	}
}
