/*
 * Music toggle button: on start it makes sure a Music object exists, creating a persistent one
 * from the prefab if none is found by tag, then sets its icon from the static musicEnabled flag
 * that other scripts read. Clicking flips the flag, swaps the icon, and plays or stops the music.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicManager : MonoBehaviour 
{
	public Sprite musicOnSprite;
	public Sprite musicOffSprite;
	Image musicImage;

	public GameObject musicPrefab;
	GameObject musicObject;
	public static bool musicEnabled = true;

	void Start () 
	{
		LoadMusic();
		InitMusicButton();
	}

	public void OnButtonClicked()
	{
		musicEnabled = !musicEnabled;
		AudioSource menuMusic = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();

		if(musicEnabled)
		{
			musicImage.sprite = musicOnSprite;

			if(menuMusic != null)
			{
				menuMusic.Play();
			}
		}
		else
		{
			musicImage.sprite = musicOffSprite;
			if(menuMusic != null)
			{
				menuMusic.Stop();
			}
		}
	}

	void InitMusicButton()
	{
		musicImage = GetComponent<Image>();
		if(musicEnabled)
		{
			musicImage.sprite = musicOnSprite;
		}
		else
		{
			musicImage.sprite = musicOffSprite;
		}

	}

	void LoadMusic()
	{
		musicObject = GameObject.FindGameObjectWithTag("Music");
		if(musicObject == null)
		{
			musicObject = Instantiate(musicPrefab, transform.position, Quaternion.identity) as GameObject;
			musicObject.name = musicPrefab.name;
			DontDestroyOnLoad(musicObject);
			musicObject.audio.Play();
		}
		else if(musicEnabled && (!musicObject.audio.isPlaying))
		{
			musicObject.audio.Stop();
			musicObject.audio.Play();
		}
	}
}
