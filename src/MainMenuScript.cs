/*
 * Main menu actions: on start it resumes time and shows the startup interstitial if one is cached,
 * and buttons load the mode scene, quit, or open the configured URLs.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour 
{
	public string appURL;
	public string moreappsURL;


	void Start () 
	{
		Time.timeScale = 1.0f;

		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Startup))
		{	
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Startup);
		}
	}

	public void PlayGame()
	{
		Application.LoadLevel("GameMode");
	}

	public void ExitGame()
	{
		Application.Quit();
		
	}

	public void RateGame()
	{
		Application.OpenURL(appURL);
	}

	public void MoreGamesLoad()
	{
		Application.OpenURL(moreappsURL);
	}
}
