using UnityEngine;

/// <summary>
/// Launches the ball with a random velocity on its first physics step, then caps its speed at 35.
/// </summary>
public class BallControllerPing : MonoBehaviour
{
    private Rigidbody rb;
    private bool didFirstMove = false;
    private float xValue, yValue, zValue;
    
    void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }

    void Start ()
    {
        //Set random values for initial force
        xValue = Random.Range(-10f, 10f);
        // x is between -10 and 10, upward is 15 to 20, and z is 20 or -20 with equal odds, so
        // launch speed is about 25 to 30.
        yValue = Random.Range(15f, 20f);
        if( Random.value > 0.5f )
        {
            zValue = 20f;
        }
        else
        {
            zValue = -20f;
        }
    }
    
    void FixedUpdate()
    {
        //If the ball hasn't been initially moved, move it
        if( !didFirstMove )
        {
            // VelocityChange ignores mass and adds exactly this vector to the velocity.
            rb.AddForce(xValue, yValue, zValue, ForceMode.VelocityChange);
            didFirstMove = true;
        }
        //otherwise clamp the maximum speed of the ball
        else
        {
            rb.velocity = Vector3.ClampMagnitude(rb.velocity, 35f);
        }
    }
}
