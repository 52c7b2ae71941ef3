/*
 * Each time it is enabled, places the lower element at a random height and the upper one 7.5 to 10
 * units above it.
 */
using UnityEngine;

public class RandomPositionUpDown : MonoBehaviour {
	public Transform obstacleElemDown;
	public Transform obstacleElemUp;
	
	void InitPosition() {
		float yDown = Random.Range (0.5f, 2.5f);
		float yadd = Random.Range (7.5f, 10f);
		obstacleElemDown.localPosition = new Vector3 (0, yDown, 0);
		obstacleElemUp.localPosition = new Vector3 (0, yDown + yadd, 0);
	}

	void OnEnable () {
		InitPosition ();
	}
}
