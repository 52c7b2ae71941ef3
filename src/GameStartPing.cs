/*
 * Begins a ping round by hiding the instructions and enabling paddle input. It then turns on the
 * ball's gravity, controller and fall check, and deactivates itself.
 */
using UnityEngine;

public class GameStartPing : MonoBehaviour
{
    public PaddleMovement paddleMovement;
    public BallControllerPing ballController;
    public BallHealthPing ballHealth;
    public GameObject instructionPanel;

    public void StartGame()
    {
        instructionPanel.SetActive(false);
        paddleMovement.enabled = true;
        ballController.rigidbody.useGravity = true;
        ballController.enabled = true;
        ballHealth.enabled = true;
        gameObject.SetActive(false);
    }
}
