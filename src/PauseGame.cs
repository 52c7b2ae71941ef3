/*
 * Pause button: shows the pause canvas, stops time, and pauses the Music object's audio if it is
 * playing; ResumeGame reverses these steps.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour 
{
	public GameObject pauseCanvas;

	// Use this for initialization
	void Start () 
	{

	}
	
	public void OnPauseGame()
	{
		pauseCanvas.SetActive(true);
		Time.timeScale = 0.0f;
		TurnOffMusic();
	}

	void TurnOffMusic()
	{
		GameObject musicObject = GameObject.FindGameObjectWithTag("Music");
		
		if(musicObject)
		{
			AudioSource music = musicObject.GetComponent<AudioSource>();
			if(music.isPlaying)
			{
				music.Pause();
			}
		}
	}
}
