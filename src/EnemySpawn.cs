/*
 * Spawns one enemy at a random spawn point on start. Every 15 seconds the level rises, its label
 * updates and another enemy spawns with a two-second particle effect, until maxLevels. CancelSpawn
 * drops the pending call.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemySpawn : MonoBehaviour
{
    public Transform[] spawnPoints;
    public GameObject enemyBall;
    public GameObject spawnParticles;
    public Text levelText;
    Vector3 pos;
    int levelNum = 1;
    int maxLevels = 15;

    void Start()
    {
        pos = spawnPoints[Random.Range(0, spawnPoints.Length)].position;
        Instantiate(enemyBall, pos, Quaternion.identity);
        Invoke("SpawnEnemy", 15f);
    }

    void SpawnEnemy()
    {
        levelNum++;
        levelText.text = "Level " + levelNum;
        pos = spawnPoints[Random.Range(0, spawnPoints.Length)].position;
        Instantiate(enemyBall, pos, Quaternion.identity);
        GameObject particles = Instantiate(spawnParticles, pos, Quaternion.identity) as GameObject;
        Destroy(particles, 2f);
        // With maxLevels 15, the last spawn happens on reaching level 15, which makes fifteen
        // enemies in all counting the one from Start.
        if (levelNum < maxLevels)
        {
            Invoke("SpawnEnemy", 15f);
        }
    }

    public void CancelSpawn()
    {
        CancelInvoke ("SpawnEnemy");
    }
}
