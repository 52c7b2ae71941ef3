/*
 * Begins the arena round by activating the controller, the enemy and coin spawners and ball
 * movement, then hides the instructions and this object.
 */
using UnityEngine;

public class GameStart : MonoBehaviour
{
    public GameObject gameController, enemySpawn, coinSpawn;
    public BallMovementArena ballMovement;
    public GameObject instructionPanel;

    public void StartGame()
    {
        gameController.SetActive(true);
        enemySpawn.SetActive(true);
        coinSpawn.SetActive(true);
        ballMovement.enabled = true;
        instructionPanel.SetActive(false);
        gameObject.SetActive(false);
    }
}
