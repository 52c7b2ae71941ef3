/*
 * Follows the target along z only, keeping its starting position as an offset.
 */
using UnityEngine;

public class FollowPlayerCam : MonoBehaviour {
	public Transform target;

	private Vector3 offset;


	void Start () {
		offset = transform.position;
	}
	void LateUpdate () {
		transform.position = new Vector3 (0, 0, target.position.z) + offset;
	}
}
