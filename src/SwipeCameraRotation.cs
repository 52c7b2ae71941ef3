/*
 * Orbits the camera around the target: horizontal swipes change the yaw, and each frame the camera
 * sits at a fixed offset rotated by that yaw and pitch.
 */
using UnityEngine;

public class SwipeCameraRotation : MonoBehaviour 
{
	public Transform target;
	float x = 0.0f;
	float y = 0.0f;
	public float zDistance = -2.0f; // radius distance from the player
	public float yDistance = 1.0f;
	public float xSpeed = 25.0f;

	void Start () 
	{

		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
	}

	void Update () 
	{
		if(Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Moved)
			{
				// Ignores drags under 5 pixels per frame, so small jitter does not turn the
				// camera.
				if(touch.deltaPosition.magnitude >= 5.0f)
				{
					x += touch.deltaPosition.x * xSpeed * Time.deltaTime;

				}
			}
		}

		Quaternion rotation = Quaternion.Euler(y, x, 0);
		Vector3 nDistance = rotation * new Vector3(0.0f, yDistance, -zDistance) + target.position;

		transform.rotation = rotation;
		transform.position = nDistance;
	
	}
}
