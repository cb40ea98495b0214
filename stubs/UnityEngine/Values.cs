// Stand-in for the Unity engine's value types and small services: Vector2, Vector3, Rect, Mathf,
// Screen, Input and Touch (with setters for the host), PlayerPrefs (kept in memory for the process),
// Debug, HideInInspector and WaitForSeconds.
using System;
using System.Collections.Generic;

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

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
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

        public static Vector3 zero => new Vector3(0f, 0f, 0f);

        public float sqrMagnitude => x * x + y * y + z * z;

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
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
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static int Abs(int value) => Math.Abs(value);
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1080 that the host can change; Unity's Screen.width is read-only and gives the
        /// real screen width in pixels.
        /// </summary>
        public static int width { get; set; } = 1080;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];

        public static int touchCount => touches.Length;

        public static Vector3 acceleration { get; set; }

        public static DeviceOrientation deviceOrientation { get; set; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => ints.ContainsKey(key);

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
