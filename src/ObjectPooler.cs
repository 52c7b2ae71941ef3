using UnityEngine;
using System.Collections.Generic;

public class ObjectPooler : MonoBehaviour {

	public GameObject pooledObject;
	public List<GameObject> pooledObjects;
	public int pooledAmount = 5;

	// Initialize gameobjects and add them to pool list
	void Awake () {
		pooledObjects = new List<GameObject> ();
		for (int i = 0; i < pooledAmount; i++) {
			// Filling in Awake makes the pool ready before other scripts call it from Start.
			GameObject obj = (GameObject)Instantiate (pooledObject);
			obj.SetActive (false);
			pooledObjects.Add (obj);
		}
	}

	// Check list of objects and return new one if it is not active
	public GameObject GetPooledObject() {
		for (int i = 0; i < pooledObjects.Count; i++) {
			// An object counts as free while inactive, so callers return it by deactivating it.
			if (!pooledObjects[i].activeInHierarchy) {
				return pooledObjects[i];
			}
		}

		// return new object if needed
		GameObject obj = (GameObject)Instantiate (pooledObject);
		// When every object is in use, the pool grows by one and keeps it.
		pooledObjects.Add (obj);
		return obj;
	}
}
