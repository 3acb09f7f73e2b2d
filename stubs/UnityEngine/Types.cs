// Stand-in for the Unity engine's value types, assets, components and services that the game's scripts
// use. What a person would see or hear on the device prints one line instead.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color cyan => new Color { g = 1f, b = 1f, a = 1f };
        public static Color green => new Color { g = 1f, a = 1f };
        public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The upper bound is exclusive, as in Unity's int overload.</summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AudioClip : Object { }
    public class Material : Object { }
    public class Sprite : Object { }
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Sound played: " + clip);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            isPlaying = true;
            Console.WriteLine("Sound played: " + oneShot);
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine("Sound stopped: " + name);
            isPlaying = false;
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    /// <summary>Kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() => ints.Clear();
    }

    /// <summary>This machine stands for the device, so it is never the editor.</summary>
    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Here the folder lies under the system temp directory and is created on every read,
        /// whereas Unity returns a fixed per-app storage folder on the device.
        /// </summary>
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "player-data")).FullName;
        public static bool isEditor => false;
        /// <summary>The package name that the build's player settings give the app.</summary>
        public static string identifier => "me.norvonia.candyeater3d";

        public static void OpenURL(string url) => Console.WriteLine("URL opened: " + url);

        /// <summary>
        /// Here the quitting event is raised but the process keeps running, unlike Unity on a
        /// device, where the application closes.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Quitting");
            quitting?.Invoke();
        }
    }

    /// <summary>Writes a blank placeholder file where the screenshot would be.</summary>
    public static class ScreenCapture
    {
        /// <summary>
        /// superSize is ignored and the file is written at once, whereas Unity scales the image by
        /// superSize and writes it at the end of the frame.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize = 1)
        {
            string path = Path.Combine(Application.persistentDataPath, filename);
            File.WriteAllBytes(path, new byte[0]);
            Console.WriteLine("Screenshot taken: " + path);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }

    public class Image : Component
    {
        public Sprite overrideSprite;
    }

    public class Button : Component
    {
        public Image image;
    }
}
