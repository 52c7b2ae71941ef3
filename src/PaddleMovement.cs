/*
 * Moves the paddle in the x-z plane by the first touch's drag delta, scaled by frame time. Every
 * frame it is then clamped to ±15.5 on x and z.
 */
using UnityEngine;

public class PaddleMovement : MonoBehaviour
{
    Vector3 movement;
    Vector2 deltaPosition;
    public float speed = 10f;
    Vector2 smoothDeltaPosition = Vector2.zero;
    float damping = 1.0f;

    void Update ()
    {
        //Taking control over the Phones Input Systems using Input.touches was used.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Moved)
            {
                deltaPosition = touch.deltaPosition;

                movement = new Vector3(deltaPosition.x, 0, deltaPosition.y);
                damping = 5.0f * Time.deltaTime;
                // Example: a 10-pixel drag to the right at 0.02 s per frame gives a factor of 0.1,
                // so the paddle moves 1 unit along its local x.
                transform.Translate(movement * damping);
            }
        }
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -15.5f, 15.5f),
                                         transform.position.y, Mathf.Clamp(transform.position.z, -15.5f, 15.5f));
    }
}
