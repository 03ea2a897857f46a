// Stand-in for the Unity engine (not Unity's code): the vector, rectangle and matrix operations that
// the game's scripts and the replacements use, nothing more.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    /// <summary>Only translation and scale: what GUI.matrix needs.</summary>
    public struct Matrix4x4
    {
        private Vector3 translation, scale;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            // Rotation q is ignored, unlike Unity's TRS, which builds it into the matrix.
            return new Matrix4x4 { translation = pos, scale = s };
        }

        internal Rect Map(Rect rect)
        {
            return new Rect(translation.x + rect.x * scale.x, translation.y + rect.y * scale.y, rect.width * scale.x, rect.height * scale.y);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            // Math.Clamp throws when min exceeds max; Unity's Mathf.Clamp returns a value instead.
            return Math.Clamp(value, min, max);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }
    }
}
