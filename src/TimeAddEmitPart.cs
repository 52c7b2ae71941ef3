/*
 * A one-time pickup: the first Player entry plays particles, adds timeToAdd to the
 * GameController's remaining time, and spawns floating text under the HUD canvas.
 */
using UnityEngine;

public class TimeAddEmitPart : MonoBehaviour 
{
	public ParticleSystem particles;
	public float timeToAdd;
	public GameObject timeText;
	public GameObject hudCanvas;
	GameController gameController;
	/// <summary>
	/// Keeps later entries from adding time again.
	/// </summary>
	bool timeAdded = false;

	void Start()
	{
		gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
		
	}

	void Update()
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(!timeAdded && other.gameObject.tag == "Player")
		{
			particles.Play();
			gameController.timeRemaining += timeToAdd;
			timeAdded = true;

			GameObject floatingText = Instantiate(timeText) as GameObject;
			floatingText.transform.SetParent(hudCanvas.transform, false);
		}
	}
}
