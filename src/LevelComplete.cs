/*
 * When an object tagged Player enters this trigger, freezes time, shows the level-complete canvas,
 * hides pause, and stores 1 under levelToUnlock, the value that unlocks a level button.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour 
{
	public GameObject levelCompleteCanvas;
	public GameObject pauseButton;
	public string levelToUnlock;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player"){
			LevelCompleted();
		}
	}
	
	void LevelCompleted()
	{
		levelCompleteCanvas.SetActive(true);
		pauseButton.SetActive(false);
		Time.timeScale = 0.0f;
		PlayerPrefs.SetInt(levelToUnlock, 1);
	}
}
