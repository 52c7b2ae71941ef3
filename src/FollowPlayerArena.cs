/*
 * Keeps the camera at its starting offset from the target's x and z, ignoring the target's height.
 */
using UnityEngine;

public class FollowPlayerArena : MonoBehaviour
{
    public Transform target;
    private Vector3 offset;

    void Start()
    {
        offset = transform.position;
    }

    void LateUpdate()
    {
        transform.position = new Vector3(target.position.x, 0f, target.position.z) + offset;
    }
}
