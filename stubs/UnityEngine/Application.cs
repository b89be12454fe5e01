// A stand-in for Unity's Application and PlayerPrefs (see Object.cs). LoadLevel only records the
// level asked for: the host loads it at the end of the frame. PlayerPrefs keeps "key=value" lines in a
// plain text file that the next start reads back.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class Application {
        public static string requestedLevel;

        public static void LoadLevel(string name) {
            requestedLevel = name;
        }
    }

    public static class PlayerPrefs {
        static string path = "PlayerPrefs.txt";

        static Dictionary<string, int> values;

        static Dictionary<string, int> Values {
            get {
                if (values == null) {
                    values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
                }
                return values;
            }
        }

        public static int GetInt(string key) {
            return Values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value) {
            Values[key] = value;
        }

        public static void Save() {
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
