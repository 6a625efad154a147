using Xamarin.Forms;
using System.Resources;
using System.Reflection;
using System.Globalization;
using ReportingApp;
using Plugin.Settings;

namespace ReportingApp
{
    /// <summary>
    /// Reads the saved language once, at construction, and uses it for the resource culture, the
    /// platform locale and Localize.
    /// </summary>
    public class LanguageManager
    {

        // la langue de l'application en cours.
        string cachedLanguage;

        static readonly LanguageManager _singleton = new LanguageManager();
        readonly string PREFERRED_LANGUAGE = "PREFERRED_LANGUAGE";

        public static LanguageManager SharedInstance()
        {
            return _singleton;
        }

        public LanguageManager()
        {
            // check si la langue par défaut a été changée.
            var lang = CrossSettings.Current.GetValueOrDefault<string>(PREFERRED_LANGUAGE, "fr-FR");
            // Because a default of "fr-FR" is passed, lang is null only if a stored value is null.
            // In that case the device language is used.
            cachedLanguage = lang ?? GetDeviceLanguage();
            ReportingApp.i18n.AppResources.Culture = new CultureInfo(cachedLanguage);
            // Requires an ILocale implementation registered with DependencyService. Without one,
            // Get returns null and this line throws.
            DependencyService.Get<ILocale>().OverideLocale(cachedLanguage);

        }

        /// <summary>
        /// Applique la langue de l'appareil via le service de localisation de la plateforme.
        /// </summary>
        public static void SetLocale()
        {

            DependencyService.Get<ILocale>().SetLocale();

        }
        /// <summary>
        /// Enregistre la langue préférée de l'application.
        /// </summary>
        public void OverrideLanguage(string lang)
        {
            // Only saves the value. cachedLanguage and AppResources.Culture stay the same until a
            // new LanguageManager is constructed.
            CrossSettings.Current.AddOrUpdateValue<string>(PREFERRED_LANGUAGE, lang);
        }

        public string GetDeviceLanguage()
        {
            return DependencyService.Get<ILocale>().GetCurrent();
        }
        /// <summary>
        /// Localisation du texte
        /// </summary>
        public string Localize(string key, string comment)
        {
            // A new ResourceManager is created on every call. The base name must match the
            // embedded AppResources resource.
            var resourceManager = new ResourceManager("ReportingApp.i18n.AppResources", typeof(LanguageManager).GetTypeInfo().Assembly);

            return resourceManager.GetString(key, new CultureInfo(cachedLanguage));
        }


    }
}
