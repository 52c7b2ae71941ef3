/*
 * Repeatedly activates an object from a random pool at this position, rescheduling after spawnMin
 * to spawnMax seconds; the first comes after 0.5 to 0.7 seconds.
 */
using UnityEngine;

public class PlatformSpawn : MonoBehaviour {
	public ObjectPooler[] objectPoolers;
	public float spawnMin;
	public float spawnMax;
	
	void Start () {
		Invoke ("Spawn", Random.Range (0.5f, 0.7f));
	}

	void Spawn()
	{
		ObjectPooler objectPooler = objectPoolers [Random.Range (0, objectPoolers.Length)];
		GameObject obj = objectPooler.GetPooledObject ();
		obj.transform.position = transform.position;
		obj.transform.rotation = Quaternion.identity;
		obj.SetActive (true);

		Invoke ("Spawn", Random.Range (spawnMin, spawnMax));
	}
}
