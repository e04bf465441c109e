// Stand-in for the Unity engine: its value types, sound, animation, colliders and UI. What would
// play or animate is printed, one line each: that is the stand-in's screen.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        /// <summary>
        /// Exact comparison in this stub, unlike Unity, whose == treats nearly equal vectors as
        /// equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is Vector3 && this == (Vector3)o;
        }

        public override int GetHashCode()
        {
            return (x, y, z).GetHashCode();
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static implicit operator Color(Vector4 v)
        {
            return new Color { r = v.x, g = v.y, b = v.z, a = v.w };
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only prints a line in this stub; no sound plays.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(name + " plays " + clip?.name);
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string trigger)
        {
            Console.WriteLine(name + " animates " + trigger);
        }
    }

    public class BoxCollider2D : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;

        void OnMouseUp()
        {
            isOn = !isOn;
        }
    }
}
