// A plain stand-in for the engine (UnityEngine), not the engine itself: the value types and maths
// that the game's scripts use. Rotations hand on to System.Numerics, which turns the same way
// (a yaw of +90 turns +z into +x).
using System;
using Numerics = System.Numerics;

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

        public static Vector2 zero { get { return new Vector2(0, 0); } }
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

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float sqrMagnitude { get { return x * x + y * y + z * z; } }

        public void Normalize()
        {
            float length = (float)Math.Sqrt(sqrMagnitude);
            this = length > 1e-5f ? this * (1f / length) : zero;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        /// <summary>
        /// Each component prints in full here, while Unity rounds them to a fixed number of
        /// decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }

        internal Numerics.Vector3 ToNumerics() { return new Numerics.Vector3(x, y, z); }
        internal static Vector3 From(Numerics.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        Quaternion(Numerics.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        public static Quaternion identity { get { return new Quaternion(Numerics.Quaternion.Identity); } }

        // Degrees, applied z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            const float toRadians = (float)(Math.PI / 180.0);
            return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians));
        }

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 forward = this * new Vector3(0, 0, 1);
                Vector3 right = this * new Vector3(1, 0, 0);
                Vector3 up = this * new Vector3(0, 1, 0);
                float pitch = (float)Math.Asin(Math.Clamp(-forward.y, -1f, 1f));
                float yaw = (float)Math.Atan2(forward.x, forward.z);
                float roll = (float)Math.Atan2(right.y, up.y);
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        static float Degrees(float radians)
        {
            float degrees = radians * (float)(180.0 / Math.PI);
            return degrees < 0 ? degrees + 360f : degrees;
        }

        Numerics.Quaternion ToNumerics() { return new Numerics.Quaternion(x, y, z, w); }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            // Numerics multiplies in the other order: b applied first, then a.
            return new Quaternion(Numerics.Quaternion.Concatenate(b.ToNumerics(), a.ToNumerics()));
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return Vector3.From(Numerics.Vector3.Transform(point.ToNumerics(), rotation.ToNumerics()));
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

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

        public bool Contains(Vector3 point)
        {
            return Contains(new Vector2(point.x, point.y));
        }

        public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
        public static bool operator !=(Rect a, Rect b) { return !(a == b); }
        public override bool Equals(object other) { return other is Rect && this == (Rect)other; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ width.GetHashCode() >> 2 ^ height.GetHashCode(); }
        public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1f) { }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }

        /// <summary>
        /// Full floats are printed here, where Unity prints each channel with three decimals.
        /// </summary>
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }

        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0f, 1f); }

        // Turns the short way round: from 350 to 10 passes through 0.
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = (b - a) % 360f;
            if (delta < 0) delta += 360f;
            if (delta > 180f) delta -= 360f;
            return a + delta * Clamp(t, 0f, 1f);
        }
    }

    public static class Random
    {
        static System.Random s_Generator = new System.Random();

        // A test may set the seed to repeat a run.
        public static int seed { set { s_Generator = new System.Random(value); } }

        // 0 to 1, both ends included.
        public static float value { get { return s_Generator.Next(0, 0x1000001) / (float)0x1000000; } }

        public static float Range(float min, float max) { return min + (max - min) * value; }

        // The maximum is left out; where max is not above min, min is returned.
        public static int Range(int min, int max) { return max > min ? s_Generator.Next(min, max) : min; }
    }

    /// <summary>
    /// Only two keys, numbered 0 and 1; in Unity's KeyCode, UpArrow is 273 and DownArrow 274, among
    /// many more.
    /// </summary>
    public enum KeyCode { UpArrow, DownArrow }

    /// <summary>
    /// LowerCenter is 0 here; in Unity's TextAnchor it is 7, after the upper and middle anchors.
    /// </summary>
    public enum TextAnchor { LowerCenter }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }
}
