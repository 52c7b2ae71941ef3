using UnityEngine;

public class OrbitAround : MonoBehaviour
{
    public Vector3 offset;
    public float radius = 10.0f;
    public float speed = 1.0f;
    Vector3 initPos;
    public bool offsetIsCenter = true;

	// Use this for initialization
	void Start ()
    {
        //if offset = center, the gameobject's own position (initPos) is the centre, so no offset is added
        if (offsetIsCenter)
        {
            offset = Vector3.zero;
        }
        initPos = transform.position;
	}
	
    //smoothly and consistently moves in an orbitting fashion 
	void Update ()
    {
        // Traces a circle of the given radius in the y–z plane. Speed is in radians per second, so
        // 1.0 takes about 6.28 s per lap.
        transform.position = initPos + new Vector3(offset.x, radius * Mathf.Sin(Time.time * speed) + offset.y,
                                                     radius * Mathf.Cos(Time.time * speed) + offset.z);
	}
}
