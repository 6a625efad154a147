// Stand-in for the Xam.Plugins.Settings package, which is not served here: settings kept as a JSON
// object in a file, so that they last across starts. Every write saves the file at once; setting
// FilePath makes the next read load from that file (a path with no file yet is empty settings).
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public class SettingsImplementation : ISettings
    {
        private static readonly object Gate = new object();
        private static string filePath = DefaultFilePath();
        private static JObject values; // null until loaded from filePath

        public static string FilePath
        {
            get { lock (Gate) return filePath; }
            set
            {
                lock (Gate)
                {
                    filePath = value;
                    values = null;
                }
            }
        }

        public T GetValueOrDefault<T>(string key, T defaultValue = default)
        {
            lock (Gate)
            {
                if (!Load().TryGetValue(key, out var token))
                    return defaultValue;
                return token.ToObject<T>();
            }
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            lock (Gate)
            {
                var current = Load();
                current[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                Save(current);
                return true;
            }
        }

        private static JObject Load()
        {
            if (values != null)
                return values;
            values = new JObject();
            if (File.Exists(filePath))
                values = JObject.Parse(File.ReadAllText(filePath));
            return values;
        }

        private static void Save(JObject current)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            File.WriteAllText(filePath, current.ToString(Formatting.Indented));
        }

        private static string DefaultFilePath() =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                         "ReportingApp", "settings.json");
    }
}
