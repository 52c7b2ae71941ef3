/*
 * Tiles pooled ground pieces along z, 20 units apart, starting at z 20. Each Ground piece that
 * leaves this trigger is deactivated and replaced by a pooled piece at the next slot.
 */
using UnityEngine;

public class GroundSpawn : MonoBehaviour
{
    public ObjectPooler objectPooler;
    public int initNumGround;
    /// <summary>
    /// Next empty slot along z, which only ever moves forward by groundLength.
    /// </summary>
    private Vector3 nextPosition;
    private float groundLength;

    void Start(){
        //The ground length
        groundLength = 20f;

        //initial spawn position
        nextPosition = new Vector3(0, 0, 20f); 
        for (int i = 0; i < initNumGround; i++)
        {
            GameObject aPlat = objectPooler.GetPooledObject();
            aPlat.transform.position = nextPosition;
            aPlat.transform.rotation = Quaternion.identity;
            aPlat.SetActive(true);
            // Example: with initNumGround 3, pieces sit at z 20, 40 and 60, and the first recycled
            // piece goes to z 80.
            nextPosition = nextPosition + new Vector3(0, 0, groundLength);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == ("Ground"))
        {
            other.gameObject.SetActive(false);
            GameObject aPlat = objectPooler.GetPooledObject();
            aPlat.transform.position = nextPosition;
            aPlat.transform.rotation = Quaternion.identity;
            aPlat.SetActive(true);
            nextPosition = nextPosition + new Vector3(0, 0, groundLength);
        }
    }
}
