/*
 * Pushes a physics ball forward each physics step while its speed is at most maxSpeed, and turns
 * PlayerJump requests into impulses, allowing one extra air jump between landings.
 */
using UnityEngine;

public class BallControllerHop : MonoBehaviour {
	public float speed = 10.0f;
	public float maxSpeed = 15.0f;

	private bool jump;
	private float distToGround;
	private bool doubleJump;
	
	void Start () {
		// Half the collider height; IsGrounded casts 0.1 beyond it.
		distToGround = collider.bounds.extents.y;
	}
	
	void FixedUpdate () {
		if (jump == true) {
			if (IsGrounded()) {
				rigidbody.AddForce (new Vector3 (0, 5, 0), ForceMode.Impulse);
				jump = false;
				doubleJump = false;
			}
			else if (doubleJump == false) {
				doubleJump = true;
				jump = false;
				rigidbody.AddForce (new Vector3 (0, 4, 0), ForceMode.Impulse);
			}
		}
		
		if (rigidbody.velocity.magnitude <= maxSpeed) {
			rigidbody.AddForce (Vector3.forward * speed);
		}
	}

	public void PlayerJump() {
		jump = true;
	}

	bool IsGrounded() {
		return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
	}
}
