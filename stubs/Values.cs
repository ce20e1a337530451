// Stand-in for the Unity engine: vectors, maths, random numbers, time, input and attributes.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
        }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An integer from min up to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unity sets deltaTime itself before each frame; in this stub it stays 0 until code in the
        /// same assembly assigns it.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The host sets the pointer and the touches that the scripts read.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Unity's TextAreaAttribute has minimum and maximum line counts; this stub has no constructor
    /// arguments or fields.
    /// </summary>
    public class TextAreaAttribute : Attribute
    {
    }
}
