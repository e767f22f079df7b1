// Stand-in for the Unity engine: the built-in components. No rendering, physics geometry or sound output:
// each keeps the state that the scripts set and the host shows, and sounds are printed.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // A plain perspective: a fixed screen of 800 x 600 pixels and a vertical field of view of 60 degrees.
        public const float screenWidth = 800f, screenHeight = 600f, fieldOfView = 60f;

        /// <summary>The first enabled camera on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.objects)
                {
                    Camera camera = o.GetComponent<Camera>();
                    if (camera != null && camera.enabled && o.activeInHierarchy) return camera;
                }
                return null;
            }
        }

        /// <summary>A ray from the camera's position through the pixel, by the camera's rotation.</summary>
        public Ray ScreenPointToRay(Vector3 pixel)
        {
            float scale = (float)Math.Tan(fieldOfView * Math.PI / 360) / (screenHeight / 2);
            Vector3 local = new Vector3((pixel.x - screenWidth / 2) * scale, (pixel.y - screenHeight / 2) * scale, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool paused;

        public void PlayOneShot(AudioClip clip) { Engine.Print("sound " + (clip == null ? "none" : clip.name)); }
        public void Pause() { paused = true; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The name of the clip now playing.</summary>
        public string playing;

        public void Play(string clip) { playing = clip; }
        public void CrossFade(string clip, float fadeLength) { playing = clip; }
    }

    public enum ForceMode { Force, Acceleration }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

        // Every body has a mass of 1, so a force and an acceleration change the velocity alike.
        public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force * Time.deltaTime; }
    }

    public class Collider : Component
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }
}
