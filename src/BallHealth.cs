/*
 * Calls the game controller's GameOver once this object falls below the height threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallHealth : MonoBehaviour
{
    public GameController gameController;
    private bool ballFallen = false;
    public float treshold = -50f;

    void Start ()
    {
        
    }
	
	void Update ()
    {
        if (!ballFallen)
        {
            if (this.transform.position.y < treshold)
            {
                // Set before the call so GameOver fires once, not on every later frame.
                ballFallen = true;
                gameController.GameOver();
            }
        }
    }

}
