/*
 * Places obstacles from randomly chosen pools in a row 20 units apart along z. When one leaves
 * this trigger, it is deactivated, which returns it to its pool, and another goes to the row's
 * end.
 */
using UnityEngine;

public class ObstacleSpawn : MonoBehaviour {
	public ObjectPooler[] objectPoolers;
	public int initNumObstacles;
	
	private Vector3 nextPosition;
	private float groundLength;
	
	void Start () {
		groundLength = 20.0f;
		nextPosition = new Vector3 (0, 0, 20);
		
		for (int i = 0; i < initNumObstacles; i++) {
			ObjectPooler objectPooler = objectPoolers [Random.Range (0, objectPoolers.Length)];
			GameObject obstacle = objectPooler.GetPooledObject ();
			obstacle.transform.position = nextPosition;
			obstacle.transform.rotation = Quaternion.identity;
			obstacle.SetActive (true);
			
			// E.g. with initNumObstacles 3, obstacles sit at z 20, 40 and 60, and nextPosition
			// ends at 80.
			nextPosition += new Vector3 (0, 0, groundLength);
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Obstacle") {
			// Deactivating first lets GetPooledObject reuse this same obstacle.
			other.gameObject.SetActive (false);
			ObjectPooler objectPooler = objectPoolers[Random.Range (0, objectPoolers.Length)];
			GameObject obstacle = objectPooler.GetPooledObject ();
			obstacle.transform.position = nextPosition;
			obstacle.transform.rotation = Quaternion.identity;
			obstacle.SetActive (true);
			
			nextPosition += new Vector3 (0, 0, groundLength);
		}
	}
}
