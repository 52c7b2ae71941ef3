/*
 * On the first collision with an Enemy-tagged object, the ball is frozen, its movement and coin
 * pickup are disabled, and effects play. Arena score ticking and enemy spawning stop, and the game
 * ends one second later.
 */
using UnityEngine;

public class BallEnemyCollide : MonoBehaviour
{
    public GameControllerArena gameController;
    public GameObject ballParticles;
    public BallMovementArena ballMovement;
    public CoinPickUp coinPickUp;
    public AudioSource ballDestroySound;
    /// <summary>
    /// Set on the first enemy hit so that more contacts during the one-second delay don't repeat
    /// the sequence.
    /// </summary>
    private bool ballCollided;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Enemy") && !ballCollided)
        {
            ballCollided = true;
            //stop ball movement
            ballMovement.enabled = false;
            //stop pickingUp coins
            coinPickUp.enabled = false;
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;

            Instantiate(ballParticles, transform.position, Quaternion.identity);
            ballDestroySound.Play();
            gameController.CancelIncScore();
            gameController.CancelEnemySpawn();
            Invoke ("CollideGameOver", 1f);
        }
    }

    void CollideGameOver()
    {
        gameController.GameOver();
    }
}
