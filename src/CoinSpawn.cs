using UnityEngine;

/// <summary>
/// Places the first coin when the game starts, and one more at a random spawn point each time a
/// coin is picked up.
/// </summary>
public class CoinSpawn : MonoBehaviour
{
    public Transform[] spawnPoints;
    public GameObject coin;
    Vector3 pos;

    void Start()
    {
        SpawnCoin();
    }

    public void SpawnCoin()
    {
        pos = spawnPoints[Random.Range(0, spawnPoints.Length)].position;
        Instantiate(coin, pos, Quaternion.identity);
    }
}
