using UnityEngine;

public class BallHealthEr : MonoBehaviour {
	public GameControllerEndRoll gameController;
	/// <summary>
	/// Height below which the ball counts as fallen.
	/// </summary>
	public float treshold = -3.0f;

	private bool ballFallen;
	private Transform myTransform;

	// for optimisation - caching components
	void Start() {
		myTransform = transform;
	}

	// we could also use collider - collision on death plane
	// but it is much faster to check if element is fallen by position
	void Update () {
		if (ballFallen == false) {
			// The flag makes GameOver run once while the ball keeps falling below the threshold.
			if (myTransform.position.y < treshold) {
				ballFallen = true;
				gameController.GameOver ();
			}
		}
	}
}
