// Stand-in for the Unity engine (not Unity's code): art, sound, camera and colliders. The art and
// sound are blank placeholders with a name; a clip that plays prints its name.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class GUIStyle
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;

        /// <summary>
        /// Play and PlayOneShot only log the clip's name and Stop only logs, so nothing is heard or
        /// stopped, unlike Unity's AudioSource.
        /// </summary>
        public void Play()
        {
            PlayOneShot(clip);
        }

        public void Stop()
        {
            Debug.Log("Audio stopped: " + clip?.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("Audio: " + clip?.name);
        }
    }

    /// <summary>pixelInset is in screen pixels, origin bottom-left, as touches are.</summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest sphere of an active object that the ray meets.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            double length = Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            double nearest = double.MaxValue;
            foreach (GameObject gameObject in EngineLoop.objects)
            {
                // Only SphereColliders can be hit in this stub; Unity's Raycast tests colliders of
                // every shape.
                SphereCollider sphere = gameObject.GetComponent<SphereCollider>();
                if (!sphere || !gameObject.activeInHierarchy)
                {
                    continue;
                }
                Vector3 center = gameObject.transform.position;
                double cx = center.x - origin.x, cy = center.y - origin.y, cz = center.z - origin.z;
                double along = (cx * direction.x + cy * direction.y + cz * direction.z) / length;
                double apart = cx * cx + cy * cy + cz * cz - along * along;
                double reach = sphere.radius * sphere.radius - apart;
                double distance = along - Math.Sqrt(Math.Max(reach, 0));
                if (reach >= 0 && distance >= 0 && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = sphere;
                }
            }
            return hitInfo.collider;
        }
    }
}
