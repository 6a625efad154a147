/*
 * Wraps Google Maps geocoding HTTP calls and the device geolocator in static async helpers that
 * return null on failure instead of throwing. Forward and reverse geocoding both build a query on
 * GlobalSetting.Instance.GeocodingEndpoint and fetch it with one shared HttpClient. They
 * deserialize the body into GoogleMapsGeocodingResponse and keep the first result only when status
 * is "OK". Forward lookups also drop results outside Mauritius. Position lookups share one static
 * geolocator, whose DesiredAccuracy each call overwrites before asking for a fix.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using ReportingApp.Core.Models;
using Position = Plugin.Geolocator.Abstractions.Position;

namespace ReportingApp.Core.Helpers
{
    public static class GeolocationHelper
    {
        /// <summary>
        /// One geolocator for every caller; CurrentPositionAsync changes its DesiredAccuracy, so
        /// the last value set stays in effect for later calls.
        /// </summary>
        private static readonly IGeolocator Locator = CrossGeolocator.Current;

        /// <summary>
        /// Shared by all geocoding requests instead of being created per call.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        public static async Task<GoogleMapsGeocodingResponse.Result> GeocodeAsync(string apiKey, string address)
        {
            return await Task.Run(async () =>
            {
                GoogleMapsGeocodingResponse.Result result = null;

                // Blank or whitespace addresses skip the request and yield null.
                if (!string.IsNullOrWhiteSpace(address))
                {
                    // Only HttpRequestException is caught here; a JSON parsing error fails the
                    // returned task instead.
                    try
                    {
                        var response = await Client.GetStringAsync(
                            new Uri($"{GlobalSetting.Instance.GeocodingEndpoint}?address={Uri.EscapeDataString(address + " Mauritius")}&key={apiKey}"));
                        if (!string.IsNullOrEmpty(response))
                        {
                            var geocodingResponse = JsonConvert.DeserializeObject<GoogleMapsGeocodingResponse>(response);
                            if (geocodingResponse != null && geocodingResponse.status == "OK" &&
                                geocodingResponse.results.Count() > 0)
                            {
                                result = geocodingResponse.results.First();
                                // Rejects the first result when its country component has a short
                                // name other than "MU"; a result with no country component is
                                // kept, and later results are never tried.
                                foreach (var component in result.address_components)
                                {
                                    if (component.types.Contains("country") && component.short_name != "MU")
                                    {
                                        result = null;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (HttpRequestException)
                    {
                        // Failed to get geocode, return null
                    }
                }

                return result;
            });
        }

        public static async Task<GoogleMapsGeocodingResponse.Result> ReverseGeocodeAsync(string apiKey, double latitude,
            double longitude)
        {
            return await Task.Run(async () =>
            {
                GoogleMapsGeocodingResponse.Result result = null;

                try
                {
                    // Coordinates use the invariant culture so the decimal separator is always a
                    // dot: latitude 1.5 and longitude 2.25 give latlng=1.5,2.25 even on a
                    // comma-decimal locale.
                    var response =
                        await Client.GetStringAsync(
                            new Uri(
                                $"{GlobalSetting.Instance.GeocodingEndpoint}?latlng={latitude.ToString(CultureInfo.InvariantCulture)},{longitude.ToString(CultureInfo.InvariantCulture)}&key={apiKey}"));
                    if (!string.IsNullOrEmpty(response))
                    {
                        var geocodingResponse = JsonConvert.DeserializeObject<GoogleMapsGeocodingResponse>(response);
                        if (geocodingResponse != null && geocodingResponse.status == "OK" &&
                            geocodingResponse.results.Count() > 0)
                        {
                            // Takes the first result with no country check, unlike GeocodeAsync.
                            result = geocodingResponse.results.First();
                        }
                    }
                }
                catch (HttpRequestException)
                {
                    // Failed to get geocode, return null
                }

                return result;
            });
        }

        // Get the current location of the device
        public static async Task<Position> CurrentPositionAsync(double accuracy = 50, double timeout = 10)
        {
            return await Task.Run(async () =>
            {
                Position position = null;

                // Any exception the locator throws is swallowed, and the method returns null.
                try
                {
                    // Set on the shared locator before every request.
                    Locator.DesiredAccuracy = accuracy;
                    // timeout is in seconds, so the default of 10 becomes a ten-second TimeSpan.
                    position = await Locator.GetPositionAsync(TimeSpan.FromSeconds(timeout));
                }
                catch (Exception)
                {
                    // Failed to determine the current position, return null
                }

                return position;
            });
        }

        // Check if GPS switched off
        public static bool IsGpsSwitchedOff()
        {
            // True when geolocation is unavailable on the device or turned off; either condition
            // alone is enough.
            return !Locator.IsGeolocationAvailable || !Locator.IsGeolocationEnabled;
        }
    }
}
