using UnityEngine;

public class MovingPlatform : MonoBehaviour
{
    public Transform platform;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnCollisionStay(Collision collision)
    {
        //if the player is what is colliding with the platform
        if (collision.transform.tag == "Player")
        {
            // While the Player touches it, only the player's x is set to the platform's, so y and
            // z stay free.
            Vector3 playerRBPosition = collision.rigidbody.position;
            //adapt the player's position to be the same as the platform's
            playerRBPosition.x = platform.position.x;
            collision.rigidbody.position = playerRBPosition;
        }
    }
}
