/*
 * Each time it is enabled, moves obstacleElem to a random height and a slight z offset.
 */
using UnityEngine;

public class RandomPosition : MonoBehaviour {
	public Transform obstacleElem;

	void Start () {}
	
	void OnEnable () {
		obstacleElem.localPosition = new Vector3 (0, Random.Range (0.2f, 2.5f), Random.Range(-0.2f, 0.2f));
	}
}
