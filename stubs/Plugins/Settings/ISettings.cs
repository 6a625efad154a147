// Stand-in for the Xam.Plugins.Settings package, which is not served here: the settings calls that
// Helpers/Settings.cs and LanguageManager make.
namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue = default);

        bool AddOrUpdateValue<T>(string key, T value);
    }
}
