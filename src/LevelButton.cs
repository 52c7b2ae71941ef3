using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour 
{
	public Sprite unlockSprite;
	public GameObject buttonText;
	public string levelNumPrefs;
	private Image buttonImage;
	private bool unlocked;

	// Use this for initialization
	void Start () 
	{
		buttonImage = GetComponent<Image>();
		LoadButtonState();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void LoadButtonState()
	{
		// A missing key reads as 0, so a level stays locked until LevelComplete stores 1, except
		// the first level, key "1", which is open from the start. Other values also leave it locked.
		int val = PlayerPrefs.GetInt(levelNumPrefs,levelNumPrefs == "1" ? 1 : 0);
		
		if(val == 0)
		{
			unlocked = false;
		}
		else if(val == 1)
		{
			unlocked = true;
			buttonImage.sprite = unlockSprite;
			buttonText.SetActive(true);
		}

	}

	public void OnButtonClicked()
	{
		if(unlocked)
		{
			// Key "3" loads the scene "Level3".
			Application.LoadLevel("Level" + levelNumPrefs);
		}
	}



}
