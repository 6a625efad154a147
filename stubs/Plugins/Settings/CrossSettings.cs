// Stand-in for the Xam.Plugins.Settings package, which is not served here: the entry point to the
// settings kept in a file.
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsImplementation();
    }
}
