/*
 * Repeatedly creates a random obj prefab here, rescheduling itself after a random delay between
 * spawnMin and spawnMax.
 */
using UnityEngine;

public class ObjectSpawn : MonoBehaviour {

	public GameObject[] obj;
	public float spawnMin;
	public float spawnMax;
	public Vector3 rotation;
	
	void Start () {
		// initial spawn
		Invoke ("Spawn", Random.Range (0.5f, 0.7f));
	}
	
	void Spawn()
	{
		Instantiate (obj[Random.Range(0, obj.Length)], transform.position, Quaternion.Euler (rotation));

		Invoke ("Spawn", Random.Range (spawnMin, spawnMax));
	}
}
