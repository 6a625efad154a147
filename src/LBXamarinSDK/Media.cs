/*
 * Maps a media record to JSON, with type, size and reportId held in private nullable properties
 * behind non-nullable public wrappers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class Media : LBModel
	{
		[JsonIgnore]
		public double type
		{
			get { return _type ?? default(double); }
			set { _type = value; }
		}

		[JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
		private double? _type { get; set; }

		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name { get; set; }

		/// <summary>
		/// Reads 0 both when the size is absent and when it is truly 0; only the backing value
		/// tells them apart, and it is private.
		/// </summary>
		[JsonIgnore]
		public double size
		{
			get { return _size ?? default(double); }
			set { _size = value; }
		}

		[JsonProperty("size", NullValueHandling = NullValueHandling.Ignore)]
		private double? _size { get; set; }

		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		[JsonIgnore]
		public double reportId
		{
			get { return _reportId ?? default(double); }
			set { _reportId = value; }
		}

		[JsonProperty("reportId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _reportId { get; set; }

		public override string getID()
		{
			return id;
		}
	}
}
