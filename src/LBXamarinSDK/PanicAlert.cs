/*
 * A panic alert model for Json.NET in which each property is left out of the JSON when null, and
 * the date lives in a nullable backing field, so an unset date is never sent.
 */
using System;
using Newtonsoft.Json;

namespace LBXamarinSDK
{
	/// <summary>
	/// What a panic alert sends: where the phone is, when, and its number.
	/// </summary>
	public class PanicAlert : LBModel
	{
		[JsonProperty("location", NullValueHandling = NullValueHandling.Ignore)]
		public GeoPoint location { get; set; }

		[JsonIgnore]
		public DateTime date
		{
			// Reads default(DateTime), which is DateTime.MinValue, when no date was set or
			// received.
			get { return _date ?? default(DateTime); }
			set { _date = value; }
		}

		[JsonProperty("date", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _date { get; set; }

		[JsonProperty("phoneNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string phoneNumber { get; set; }

		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		public override string getID()
		{
			return id;
		}
	}
}
