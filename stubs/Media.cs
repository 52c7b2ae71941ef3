// Stand-in for the Unity engine's sound, animation, particles and look (UnityEngine 4.x API): each keeps
// its state, and a sound that starts, stops or pauses prints a line. There is no renderer.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float pitch = 1;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; Engine.Print("sound " + gameObject.name + " plays"); }
        public void Stop() { if (isPlaying) Engine.Print("sound " + gameObject.name + " stops"); isPlaying = false; }
        public void Pause() { if (isPlaying) Engine.Print("sound " + gameObject.name + " pauses"); isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Skybox : Behaviour
    {
        public Material material;
    }
}
