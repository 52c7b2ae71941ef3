/*
 * On touching a Coin-tagged object, adds 50 points, destroys the coin and plays the pickup sound.
 */
using UnityEngine;

public class PickUpScript : MonoBehaviour {
	public GameControllerEndRoll gameController;
	public AudioSource pickUpSound;

	void Start () {}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Coin") {
			gameController.AddScore(50);
			Destroy (other.gameObject);

			pickUpSound.Play ();
		}
	}
}
