/*
 * Calls GameOver once, on the first collision with an object tagged Wall.
 */
using UnityEngine;

public class BallHealthHop : MonoBehaviour {
	public GameControllerHop gameController;

	private bool ballCollided;

	void OnCollisionEnter(Collision col)
	{
		if (col.collider.gameObject.CompareTag ("Wall") && !ballCollided) {
			ballCollided = true;
			gameController.GameOver ();
		}
	}
}
