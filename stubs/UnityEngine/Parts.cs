// Stand-in for the Unity engine's built-in components and assets as plain data: no audio,
// animation, rendering or physics runs. What the camera sees (Renderer.isVisible) is set by the host.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            isPlaying = true;
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Color color;
    }

    public class Material : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Renderer : Component
    {
        public bool isVisible { get; set; }
    }

    public class MeshRenderer : Renderer
    {
        public Material material;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
