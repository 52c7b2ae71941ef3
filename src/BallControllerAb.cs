/*
 * Steers a physics ball sideways from flags set by the Move methods and pushes it forward each
 * physics step while its speed is at most maxSpeed; it has no jumping.
 */
using UnityEngine;

public class BallControllerAb : MonoBehaviour {
	public float speed = 10.0f;
	public float maxSpeed = 15.0f;

	private bool left;
	private bool right;

	void Start () {
	}
	void FixedUpdate () {
		if (left == true) {
			rigidbody.AddForce(new Vector3(-25, 0, 0));
		}
		else if (right == true) {
			rigidbody.AddForce(new Vector3(25, 0, 0));
		}
		else if (rigidbody.velocity.x < 0) {
			// With no key held, the force is -2 times the x velocity, e.g. vx = -3 gives +6.
			rigidbody.AddForce(rigidbody.velocity.x * -2, 0, 0);
		}
		else if (rigidbody.velocity.x > 0) {
			rigidbody.AddForce(rigidbody.velocity.x * -2, 0, 0);
		}
		
		if (rigidbody.velocity.magnitude <= maxSpeed) {
			rigidbody.AddForce (Vector3.forward * speed);
		}
	}

	public void PlayerLeftMoveDown() {
		left = true;
	}
	
	public void PlayerLeftMoveUp() {
		left = false;
	}
	
	public void PlayerRightMoveDown() {
		right = true;
	}
	
	public void PlayerRightMoveUp() {
		right = false;
	}

}
