/*
 * Each click flips the info panel between shown and hidden.
 */
using UnityEngine;

public class InfoButton : MonoBehaviour 
{
	public GameObject infoPanel;
	bool clicked = false;
	
	public void OnButtonClicked()
	{
		clicked = !clicked;
		infoPanel.SetActive(clicked);
	}
}
