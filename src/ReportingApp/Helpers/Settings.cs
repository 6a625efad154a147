/*
 * Exposes four stored settings as static properties backed by the Settings plugin's platform
 * store. Each getter reads its key and returns a fixed default when nothing is stored yet. Each
 * setter writes straight through, so no copy is held in memory.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace ReportingApp.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        #region Setting Constants

        /// <summary>
        /// These strings are the names stored on the device. Renaming one leaves older saved values
        /// unread, and the property then returns its default.
        /// </summary>
        private const string SettingsKey = "settings_key";
        private const string FirstTimeLaunchKey = "launch_key";
        private const string HasAcceptedPanicKey = "hasAcceptedPanic_key";
        private const string PanicEmergencyNumberKey = "panicEmergencyNumber_key";

        private static readonly string SettingsDefault = string.Empty;
        /// <summary>
        /// Reads true until something stores false, for example on a fresh install.
        /// </summary>
        private static readonly bool FirstTimeLaunchDefault = true;
        /// <summary>
        /// Panic acceptance reads false and the emergency number reads empty until they are set.
        /// </summary>
        private static readonly bool HasAcceptedPanicDefault = false;
        private static readonly string PanicEmergencyNumberDefault = string.Empty;
        #endregion


        private static ISettings AppSettings
        {
            get
            {
                // The store is looked up on every access rather than cached.
                return CrossSettings.Current;
            }
        }

        public static string GeneralSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsKey, SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsKey, value);
            }
        }

        public static bool FirstTimeLaunch
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(FirstTimeLaunchKey, FirstTimeLaunchDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(FirstTimeLaunchKey, value);
            }
        }

        public static bool HasAcceptedPanic
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(HasAcceptedPanicKey, HasAcceptedPanicDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(HasAcceptedPanicKey, value);
            }
        }

        public static string PanicEmergencyNumber
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(PanicEmergencyNumberKey, PanicEmergencyNumberDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(PanicEmergencyNumberKey, value);
            }
        }
    }
}
