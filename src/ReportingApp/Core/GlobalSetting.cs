/*
 * Holds app-wide constants and one shared, mutable configuration object that is created eagerly
 * when the type is first used. The private constructor fills in the defaults. Assigning
 * BaseEndpoint also recomputes DataEndpoint, so the two stay consistent unless DataEndpoint is
 * later set directly.
 */
namespace ReportingApp.Core
{
    /// <summary>
    /// Globals
    /// </summary>
    public class GlobalSetting
    {
		public const string DefaultEndpoint = "https://mobile-reporting.example";
		public const string AppName = "Family Welfare";
        public const string AppVersion = "1.0";
		public const string GoogleMapsAndroidApiKey = "<API HERE>";
		public const string GoogleMapsiOSApiKey = "<API HERE>";
        /// <summary>
        /// 52428800 is 50 × 1024 × 1024 bytes.
        /// </summary>
        public const long MaxUploadSize = 52428800; // 50MB
        public const double VideoMaxDuration = 20.0;
        public const string PanicPhoneNumber = "113";
        public const string DOVISEServicesLink = "https://eservices.example/";

        // Singleton
        static readonly GlobalSetting _instance = new GlobalSetting();

        string _baseEndpoint;

        GlobalSetting()
        {
            DatabaseName = "FamilyWelfare.db3";
            GoogleApiKey = "<API HERE>";
            GeocodingEndpoint = "https://maps.googleapis.com/maps/api/geocode/json";
            // This assigns through the property rather than the field, so UpdateEndpoint runs and
            // DataEndpoint gets its derived value during construction.
            BaseEndpoint = DefaultEndpoint;
            DebugMode = true;
            Timeout = 10000;
            Limit = 50;
        }

        public static GlobalSetting Instance { get { return _instance; } }
        public string BaseEndpoint
        {
            get { return _baseEndpoint; }
            set
            {
                _baseEndpoint = value;
                UpdateEndpoint(_baseEndpoint);
            }
        }

        public string AuthToken { get; set; }
        public string DataEndpoint { get; set; }
        public string DatabaseName { get; private set; }
        public string GoogleApiKey { get; private set; }
        /// <summary>
        /// The geocoding service's address; GeolocationHelper builds its requests from it.
        /// </summary>
        public string GeocodingEndpoint { get; set; }
        public bool DebugMode { get; set; }
        public int Timeout { get; set; }
        public int Limit { get; set; }

        private void UpdateEndpoint(string baseEndpoint)
        {
            DataEndpoint = baseEndpoint + ":3004/api/";
        }
    }
}
