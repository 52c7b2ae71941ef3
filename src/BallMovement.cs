/*
 * Steers a rigidbody each physics step: device tilt pushes it sideways, and holding the up or down
 * button pushes it forward or back along z with a force that ramps toward speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallMovement: MonoBehaviour 
{
	public UpButton upButton;
	public DownButton downButton;
	private Vector3 movement;
	public float speed = 10.0f;
	private float speedForward;
	private float speedBack;

	Vector3 forwardVec = Vector3.zero;
	Vector3 backVec = Vector3.zero;

	float smoothing = 0.2f;
	
	void Start()
	{

	}

	// FixedUpdate is called at a fixed rate
	void FixedUpdate()
	{	
		float moveHorizontal = Input.acceleration.x;
		movement = new Vector3(moveHorizontal, 0.0f, 0.0f);
		
		rigidbody.AddForce(movement * speed, ForceMode.Acceleration);

		if(upButton.touched)
		{
			// The force ramps by smoothing per step, so with speed 10 and smoothing 0.2 full force
			// takes 50 fixed steps; releasing the button ramps it back down.
			speedForward = Mathf.MoveTowards(speedForward, speed, smoothing);
			forwardVec.Set(0, 0, speedForward);
			rigidbody.AddForce(forwardVec);
		}
		else
		{
			speedForward = Mathf.MoveTowards(speedForward, 0, smoothing);
		}

		//back
		if(downButton.touched)
		{
			speedBack = Mathf.MoveTowards(speedBack, speed, smoothing);
			backVec.Set(0, 0, -speedBack);
			rigidbody.AddForce(backVec);
		}
		else
		{
			speedBack = Mathf.MoveTowards(speedBack, 0, smoothing);
		}


	}
}
