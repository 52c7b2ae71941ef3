/*
 * Lays out pooled blocks ahead along z, each in one of two random lanes. Each block that leaves
 * this trigger is recycled by placing a pooled block at the next slot.
 */
using UnityEngine;

public class BlockSpawn : MonoBehaviour
{
    public ObjectPooler objectPooler;
    public int initNumBlocks;
    Vector3 nextPosition;
    /// <summary>
    /// Distance between consecutive blocks along z. nextPosition advances by it after every
    /// placement.
    /// </summary>
    float gapZ;
    float[] xPosArr = {-1.25f, 1.25f};

    void Start(){
        //The object's length
        gapZ = 10f;

        //initial spawn position
        nextPosition = new Vector3(xPosArr[Random.Range(0, xPosArr.Length)], 1.5f, 20f); 
        for (int i = 0; i < initNumBlocks; i++)
        {
            GameObject aBlock = objectPooler.GetPooledObject();
            aBlock.transform.position = nextPosition;
            aBlock.transform.rotation = Quaternion.identity;
            aBlock.SetActive(true);
            // Example: a first block at z 20 moves the next slot to z 30, at x -1.25 or 1.25
            // chosen at random.
            nextPosition.Set (xPosArr[Random.Range(0, xPosArr.Length)], 1.5f, (nextPosition.z + gapZ));
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == ("Block"))
        {
            other.gameObject.SetActive(false);
            GameObject aBlock = objectPooler.GetPooledObject();
            aBlock.transform.position = nextPosition;
            aBlock.transform.rotation = Quaternion.identity;
            aBlock.SetActive(true);
            nextPosition.Set (xPosArr[Random.Range(0, xPosArr.Length)], 1.5f, (nextPosition.z + gapZ));
        }
    }
}
