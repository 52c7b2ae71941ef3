using UnityEngine;

public class SkyboxChangeRandom : MonoBehaviour
{
    public Material[] skyboxesMat;
    private Skybox skybox;

    void Awake()
    {
        //set the skybox to a random skybox from our array
        skybox = GetComponent<Skybox>();
        // Needs a Skybox component and a non-empty array, since an empty array makes the index
        // throw.
        skybox.material = skyboxesMat[Random.Range(0, skyboxesMat.Length)];
    }
}
