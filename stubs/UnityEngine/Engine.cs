// Stand-in for the Unity engine (not Unity itself): Vector3, Debug, PlayerPrefs, Application,
// Animator, Resources with TextAsset and AudioClip, and AudioSource as the audio device, which
// prints the clip it plays. PlayerPrefs.Save writes a file (PlayerPrefs.path) that the next run
// reads; Application.platform is Android, as the game runs as its Android build.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("[Error] " + message);
        }
    }

    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";
        private static Dictionary<string, int> data;

        private static Dictionary<string, int> Data
        {
            get
            {
                if (data == null) Reload();
                return data;
            }
        }

        /// <summary>
        /// Reads the saved file again, as a new run of the game does.
        /// </summary>
        public static void Reload()
        {
            data = new Dictionary<string, int>();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] pair = line.Split('=');
                if (pair.Length == 2) data[pair[0].Trim()] = int.Parse(pair[1]);
            }
        }

        public static bool HasKey(string key) { return Data.ContainsKey(key); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Data.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { Data[key] = value; }

        public static void DeleteAll() { Data.Clear(); }

        public static void Save()
        {
            File.WriteAllLines(path, Data.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static readonly RuntimePlatform platform = RuntimePlatform.Android;
        public static bool isQuit = false;

        public static void Quit()
        {
            PlayerPrefs.Save();
            isQuit = true;
            Console.WriteLine("[Application] Quit");
        }
    }

    public class Animator : Behaviour
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource
    {
        public static readonly List<string> played = new List<string>();

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            played.Add(clip.name);
            Console.WriteLine("[Audio] play " + clip.name);
        }
    }

    /// <summary>
    /// Assets are the files under Resources/ beside the game's assembly; a path leaves out the
    /// file's extension, as in Unity.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            Object asset = typeof(T) == typeof(TextAsset) ? new TextAsset { text = File.ReadAllText(file) } : new AudioClip();
            asset.name = Path.GetFileName(path);
            return asset as T;
        }
    }
}
