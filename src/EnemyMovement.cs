/*
 * Pushes an enemy ball along a diagonal picked at start, adding force only while its speed is at
 * most maxSpeed. A hit on a vertical wall flips the x part of that force, and a hit on a
 * horizontal wall flips the z part.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour
{
    private Rigidbody rb;
    public float maxSpeed = 10f;
    private Vector3 movement;
    float randX, randZ;

    void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }

	void Start ()
    {
        InitDirection();
        // Each axis gets the sign from InitDirection times its own random magnitude from 5 to 7,
        // for example (-6.2, 0, 5.4).
        movement = new Vector3(randX * Random.Range(5f, 7f), 0.0f, randZ * Random.Range(5f, 7f));
	}
	
    void FixedUpdate()
    {
        // This only gates the added force; the velocity itself is never clamped here.
        if(rb.velocity.magnitude <= maxSpeed)
        {
            rb.AddForce(movement);
        }
    }

    //bounce off the appropriate wall
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("WallVert"))
        {
            movement.Set(-movement.x, movement.y, movement.z);
        }
        if(collision.gameObject.CompareTag ("WallHoriz"))
        {
            movement.Set(movement.x, movement.y, -movement.z);
        }
    }

    //initialize a random direction when the game starts
    void InitDirection()
    {
        if (Random.Range(0, 2) == 0)
        {
            randX = -1.0f;
        }
        else
        {
            randX = 1.0f;
        }
        if (Random.Range(0, 2) == 0)
        {
            randZ = -1.0f;
        }
        else
        {
            randZ = 1.0f;
        }
    }
}
