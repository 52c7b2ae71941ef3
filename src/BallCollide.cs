using UnityEngine;

public class BallCollide : MonoBehaviour {
	public GameControllerAb gameController;
	public GameObject ballParticles;
	public BallControllerAb ballController;
	
	private bool ballCollided;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Block" && ballCollided == false) {
			ballCollided = true;
			
			// change to GameOver state, show game over window
			ballController.enabled = false;
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
			// display game over elements
			Instantiate (ballParticles, transform.position, Quaternion.identity);
			gameController.GameOver ();
		}
	}
}
