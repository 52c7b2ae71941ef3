using UnityEngine;

public class PaddleScored : MonoBehaviour
{
    public GameControllerPing gameController;
    public AudioSource bounceSound;

    //determine whether a ball has hit the paddle
    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.CompareTag("Ball"))
        {
            // Every collision with a Ball-tagged object scores one point, so each bounce counts.
            gameController.AddScore(1);
            bounceSound.Play();
        }
    }
}
