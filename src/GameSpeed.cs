using UnityEngine;

/// <summary>
/// Every 10 s this adds 2 to the ball's maxSpeed and 0.05 to the music pitch, numSpeedUps times in
/// all.
/// </summary>
public class GameSpeed : MonoBehaviour
{
    public BallControllerAb ballController;
    public GameObject speedUpText;
    public int numSpeedUps = 3;
    public AudioSource music;
    int count;

    // Use this for initialization
    void Start ()
    {
        count = 0;
        //speed up every 10 seconds
        Invoke("SpeedUp", 10f);
    }
	
    //ball speeds up
    void SpeedUp ()
    {
        count++;
        ballController.maxSpeed += 2f;

        speedUpText.animation.Play();
        music.pitch += 0.05f;

        // With 3 speed-ups they fire at 10, 20 and 30 s and add 6 in total. A value of 1 or less
        // still gives one.
        if (count < numSpeedUps)
        {
            Invoke("SpeedUp", 10f);
        }
        else
        {
            CancelInvoke("SpeedUp");
        }
    }

    //stop speeding up when the character dies
    public void CancelSpeedUp()
    {
        CancelInvoke ("SpeedUp");
    }
}
