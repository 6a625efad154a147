/*
 * Latitude and longitude pair mapped to JSON "lat" and "lng".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class GeoPoint : LBModel
	{
		/// <summary>
		/// Never null, so both coordinates are always written, as 0 when unset.
		/// </summary>
		[JsonProperty ("lat", NullValueHandling = NullValueHandling.Ignore)]
		public double Latitude {
			get;
			set;
		}

		[JsonProperty ("lng", NullValueHandling = NullValueHandling.Ignore)]
		public double Longitude {
			get;
			set;
		}

	}

}
