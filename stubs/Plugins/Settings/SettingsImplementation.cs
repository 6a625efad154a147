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
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("A settings file path is needed.", nameof(value));
                lock (Gate)
                {
                    filePath = value;
                    values = null;
                }
            }
        }

        public T GetValueOrDefault<T>(string key, T defaultValue = default)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            lock (Gate)
            {
                if (!Load().TryGetValue(key, out var token))
                    return defaultValue;
                try
                {
                    return token.ToObject<T>();
                }
                catch (Exception e) when (e is JsonException || e is ArgumentException || e is FormatException
                                          || e is InvalidCastException || e is OverflowException)
                {
                    // A stored value that doesn't convert to the type asked for reads as absent.
                    return defaultValue;
                }
            }
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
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
            {
                try
                {
                    if (JToken.Parse(File.ReadAllText(filePath)) is JObject stored)
                        values = stored;
                }
                catch (JsonException)
                {
                    // An unreadable file counts as no settings; the next write replaces it.
                }
            }
            return values;
        }

        private static void Save(JObject current)
        {
            var directory = Path.GetDirectoryName(Path.GetFullPath(filePath));
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            var temp = filePath + ".tmp";
            File.WriteAllText(temp, current.ToString(Formatting.Indented));
            if (File.Exists(filePath))
                File.Replace(temp, filePath, null);
            else
                File.Move(temp, filePath);
        }

        private static string DefaultFilePath() =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                         "ReportingApp", "settings.json");
    }
}
