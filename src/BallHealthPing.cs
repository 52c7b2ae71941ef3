/*
 * Each frame checks the ball's height. Once y drops below 0, the ball is stopped, its gravity is
 * turned off and the paddle is blocked through the ping controller. Effects play and game over
 * follows one second later.
 */
using UnityEngine;

public class BallHealthPing : MonoBehaviour
{
    public GameControllerPing gameController;
    public GameObject ballParticles;
    public AudioSource ballDestroySound;
    private Transform myTransform;
    /// <summary>
    /// Set on the first fall, so later frames below y 0 skip the sequence and GameOver is scheduled
    /// once.
    /// </summary>
    private bool ballFallen = false;

    void Awake()
    {
        myTransform = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update ()
    {
        if( !ballFallen )
        {
            //if the ball falls below the bottom wall, end the game
            if( myTransform.position.y < 0 )
            {
                ballFallen = true;
                rigidbody.velocity = Vector3.zero;
                rigidbody.angularVelocity = Vector3.zero;
                rigidbody.useGravity = false;
                gameController.BlockPaddleMovement();
                ballDestroySound.Play();
                Instantiate(ballParticles, myTransform.position, Quaternion.identity);
                Invoke("FallGameOver", 1f);
            }
        }
    }

    public void FallGameOver()
    {
        gameController.GameOver();
    }
}
