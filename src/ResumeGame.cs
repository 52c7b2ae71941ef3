/*
 * Hides the pause canvas, restores normal time, and plays the Music object's audio only if the
 * static musicEnabled flag is on.
 */
using UnityEngine;

public class ResumeGame : MonoBehaviour 
{
	public GameObject pauseCanvas;

	public void OnResumeGame()
	{
		pauseCanvas.SetActive(false);
		Time.timeScale = 1.0f;
		TurnOnMusic();
	}

	void TurnOnMusic()
	{
		GameObject musicObject = GameObject.FindGameObjectWithTag("Music");
		if(musicObject)
		{
			AudioSource music = musicObject.GetComponent<AudioSource>();
			if(MusicManager.musicEnabled)
			{
				music.Play();
			}
		}
	}
}
