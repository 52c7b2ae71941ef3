/*
 * When the ball enters a Coin trigger, 10 is added to the arena score, that coin is destroyed, a
 * sound plays and CoinSpawn makes another.
 */
using UnityEngine;

public class CoinPickUp : MonoBehaviour
{
    public GameControllerArena gameController;
    public CoinSpawn coinSpawn;
    public AudioSource pickUpSound;

    // Use this for initialization
    void Start () 
    {}
    
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Coin")
        {
            gameController.AddScore(10);
            Destroy(other.gameObject);
            pickUpSound.Play();
            coinSpawn.SpawnCoin();
        }
    }
}
