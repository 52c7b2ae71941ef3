/*
 * Moves a physics ball: input methods set flags that FixedUpdate reads each physics step to jump,
 * steer or damp sideways drift, and push forward while speed is at most maxSpeed. A jump request
 * stays set until a ground jump or a second air jump uses it.
 */
using UnityEngine;

public class BallController : MonoBehaviour {
	public float speed = 10.0f;
	public float maxSpeed = 15.0f;

	private bool jump;
	private bool left;
	private bool right;
	private float distToGround;
	private bool doubleJump;
	
	void Start () {
		distToGround = collider.bounds.extents.y;
	}
	
	void Update () {}
	
	void FixedUpdate () {
		if (jump == true) {
			if (IsGrounded()) {
				rigidbody.AddForce (new Vector3 (0, 5, 0), ForceMode.Impulse);
				jump = false;
				doubleJump = false;
			}
			else if (doubleJump == false) {
				// In the air, one weaker second jump is allowed until a ground jump resets
				// doubleJump.
				doubleJump = true;
				jump = false;
				rigidbody.AddForce (new Vector3 (0, 4, 0), ForceMode.Impulse);
			}
		}
		
		if (left == true) {
			rigidbody.AddForce(new Vector3(-10, 0, 0));
		}
		else if (right == true) {
			rigidbody.AddForce(new Vector3(10, 0, 0));
		}
		else if (rigidbody.velocity.x < 0) {
			// With no steering held, the force is -3 times the x velocity, e.g. vx = 2 gives -6.
			rigidbody.AddForce(rigidbody.velocity.x * -3, 0, 0);
		}
		else if (rigidbody.velocity.x > 0) {
			rigidbody.AddForce(rigidbody.velocity.x * -3, 0, 0);
		}
		
		if (rigidbody.velocity.magnitude <= maxSpeed) {
			rigidbody.AddForce (Vector3.forward * speed);
		}
	}

	public void PlayerJump() {
		jump = true;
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

	bool IsGrounded() {
		return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
	}
}
