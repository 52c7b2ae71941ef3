/*
 * Gives the object a random material from blockMat when it starts.
 */
using UnityEngine;

public class BlockMaterial : MonoBehaviour {
	public Material[] blockMat;

    void Start () {
		renderer.material = blockMat [Random.Range (0, blockMat.Length)];
	}
}
