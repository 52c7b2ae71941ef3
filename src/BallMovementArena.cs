/*
 * Each physics step turns the joystick direction into a horizontal acceleration on the ball.
 */
using UnityEngine;

public class BallMovementArena : MonoBehaviour
{
    public VirtualJoystickUI joystick;
    Vector3 movement, accNormalized = Vector3.zero;
    Vector2 direction;
    public float speed = 10f;
    
    void Start()
    {}
    
    void FixedUpdate()
    {
        // Gets the current direction from the Input
        direction = joystick.GetDirection();
        // Joystick y becomes world z, and world y stays 0.
        movement = new Vector3(direction.x, 0.0f, direction.y);
        rigidbody.AddForce(movement * speed, ForceMode.Acceleration);
    }
}
