using UnityEngine;

public class RotateAroundObject : MonoBehaviour
{
    public Transform target;
    public float angle;
    public Vector3 axis;

    // Use this for initialization
    void Start ()
    {
	
	}
	
    //rotate around object with given speed (angle) and axis
    void FixedUpdate()
    {
        // angle is in degrees per second. Inside FixedUpdate, deltaTime is the fixed step, so the
        // rate stays steady.
        transform.RotateAround(target.position, axis, angle * Time.deltaTime);
    }
}
