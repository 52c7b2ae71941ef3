/*
 * Mode-select handler: on start it resumes time and plays the shared tagged music if enabled, and
 * each minigame loader stops that music before loading its scene, while level select leaves it
 * playing.
 */
using UnityEngine;

public class GameModeManager : MonoBehaviour {

	GameObject gameMusic;

	void Start () 
	{
		Time.timeScale = 1.0f;
		gameMusic = GameObject.FindGameObjectWithTag("Music");

		if(gameMusic != null && MusicManager.musicEnabled)
		{
			if(!gameMusic.audio.isPlaying)
			{
				gameMusic.audio.Play();
			}
		}

	}

	public void LoadLevelSelect()
	{
		Application.LoadLevel("LevelSelect");
	}

	public void LoadEndlessRoll()
	{
		TurnOffMusic();
		Application.LoadLevel("EndlessRoll");
	}

	public void LoadCrazyHop()
	{
		TurnOffMusic();
		Application.LoadLevel("CrazyHop");
	}

	public void LoadMinigame3()
	{
		TurnOffMusic();
		Application.LoadLevel("Minigame3");
	}

	public void LoadMinigame4()
	{
		TurnOffMusic();
		Application.LoadLevel("Minigame4");
	}

	public void LoadMinigame5()
	{
		TurnOffMusic();
		Application.LoadLevel("Minigame5");
	}

	/// <summary>
	/// Guards null because Start may find no object tagged Music.
	/// </summary>
	void TurnOffMusic(){
		if(gameMusic != null){
			gameMusic.audio.Stop();
		}
	}
}
