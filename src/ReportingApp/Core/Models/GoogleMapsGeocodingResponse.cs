/*
 * Mirrors the JSON body of the Google Maps Geocoding API so that Json.NET can deserialize it.
 * Property names match the JSON keys as written, which is why they are lower-case snake case.
 * GeolocationHelper reads status, results, and the types and short_name of each result's
 * address_components.
 */
namespace ReportingApp.Core.Models
{
    public class GoogleMapsGeocodingResponse
    {
        /// <summary>
        /// GeolocationHelper checks status and Count before taking the first element.
        /// </summary>
        public Result[] results { get; set; }
        public string status { get; set; }

        public class AddressComponent
        {
            public string long_name { get; set; }
            public string short_name { get; set; }
            /// <summary>
            /// Tags such as "country"; GeocodeAsync looks for that tag to find a result's country
            /// component.
            /// </summary>
            public string[] types { get; set; }

            public override string ToString()
            {
                // Arrays such as types are interpolated with their default ToString, which prints
                // the array's type name rather than its items.
                return $"[AddressComponent: long_name={long_name}, short_name={short_name}, types={types}]";
            }
        }

        public class Result
        {
            public AddressComponent[] address_components { get; set; }
            public string formatted_address { get; set; }
            public Geometry geometry { get; set; }
            public string place_id { get; set; }
            public string[] types { get; set; }

            public override string ToString()
            {
                return
                    $"[Result: address_components={address_components}, formatted_address={formatted_address}, geometry={geometry}, place_id={place_id}, types={types}]";
            }
        }

        public class Geometry
        {
            public Location location { get; set; }
            public string location_type { get; set; }
            public Viewport viewport { get; set; }

            public override string ToString()
            {
                return $"[Geometry: location={location}, location_type={location_type}, viewport={viewport}]";
            }
        }

        public class Location
        {
            public double lat { get; set; }
            public double lng { get; set; }

            public override string ToString()
            {
                return $"[Location: lat={lat}, lng={lng}]";
            }
        }

        public class Viewport
        {
            /// <summary>
            /// The two corner locations that bound the viewport.
            /// </summary>
            public Location northeast { get; set; }
            public Location southwest { get; set; }

            public override string ToString()
            {
                return $"[Viewport: northeast={northeast}, southwest={southwest}]";
            }
        }
    }
}
