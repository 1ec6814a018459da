// Stand-in for the Unity engine: input, time, randomness, stored settings, resources and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>Finds the nearest active collider whose box holds the ray's x and y.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            foreach (BoxCollider box in Engine.live<BoxCollider>())
                if (box.holds(ray.origin.x, ray.origin.y)
                    && (hitInfo.collider == null || box.transform.position.z < hitInfo.collider.transform.position.z))
                    hitInfo.collider = box;
            return hitInfo.collider != null;
        }
    }

    /// <summary>A tap is the mouse button going down for one frame at a point.</summary>
    public static class Input
    {
        public static Vector3 mousePosition => Engine.tapPoint;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Engine.tapped;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>min inclusive, max exclusive; min when max is not above it.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    /// <summary>Reads Resources/NAME.txt beside the game's assembly.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load<TextAsset>(path);
        }

        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) as T : null;
        }
    }

    /// <summary>Writes each line to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static string dataPath => AppContext.BaseDirectory;
        public static string persistentDataPath => AppContext.BaseDirectory;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
    }

    /// <summary>Fetches nothing: nothing in the game reads what it would fetch.</summary>
    public class WWW
    {
        public WWW(string url)
        {
        }
    }
}
