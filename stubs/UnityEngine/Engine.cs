// Stand-in for the rest of the Unity engine that the scripts call: Application, PlayerPrefs (a text file of Key=Value
// lines), JsonUtility (over System.Text.Json), Debug, Input, Vector2, Vector3 and HideInInspector.
using System.Text.Json;

namespace UnityEngine {

    public static class Application {
        public static string persistentDataPath = ".";
        public static string loadedLevelName = "";

        // Records the scene; the host lays it out and starts it.
        public static void LoadLevel (string name) {
            loadedLevelName = name;
        }
    }

    // Read and written on each call, so that a run goes on from the last and a line a user writes is read.
    public static class PlayerPrefs {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Read () {
            var prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath)) {
                foreach (var line in File.ReadAllLines(FilePath)) {
                    var pair = line.Split('=', 2);
                    if (pair.Length == 2) prefs[pair[0].Trim()] = pair[1].Trim();
                }
            }
            return prefs;
        }

        public static string GetString (string key) => Read().GetValueOrDefault(key, "");

        public static int GetInt (string key) => int.TryParse(GetString(key), out int value) ? value : 0;

        public static void SetString (string key, string value) {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void SetInt (string key, int value) => SetString(key, "" + value);
    }

    public static class JsonUtility {
        /// <summary>
        /// Public properties are written and read here as well, unlike Unity's JsonUtility, which
        /// handles only serializable fields.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson (object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T> (string json) {
            try {
                return JsonSerializer.Deserialize<T>(json, options);
            }
            catch (JsonException e) {
                throw new ArgumentException(e.Message, e);
            }
        }
    }

    public static class Debug {
        public static void Log (object message) => Console.WriteLine(message);
    }

    public enum KeyCode { LeftArrow, RightArrow }

    public static class Input {
        // The key the host presses for one frame.
        public static KeyCode? keyDown;

        public static bool GetKeyDown (KeyCode key) => keyDown == key;
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3 (float x, float y, float z) {
            this.x = x; this.y = y; this.z = z;
        }
    }

    public struct Vector2 {
        public float x, y;

        public Vector2 (float x, float y) {
            this.x = x; this.y = y;
        }

        public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public class HideInInspector : Attribute { }
}
