/*
 * Starts the music on scene start only when the shared music setting is enabled.
 */
using UnityEngine;

public class PlayMusic : MonoBehaviour
{
    public AudioSource music;

    // Use this for initialization
    void Start ()
    {
        if (MusicManager.musicEnabled)
        {
            music.Play();
        }
    }
}
