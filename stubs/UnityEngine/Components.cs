// Stand-in for the Unity engine (not rebuilt): the built-in components, assets and attributes the game uses.
using System;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum KeyCode { C, D, Escape }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    // An axis-aligned box at its object's position, size × localScale.
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class Collision
    {
        internal Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
    }

    public class Camera : Behaviour
    {
        // The first enabled Camera on an active object.
        public static Camera main => Engine.Active().Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Debug.Log("AudioSource.Play " + name);
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true;
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        internal TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] bytes { get; }

        public string text => Encoding.UTF8.GetString(bytes);
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
