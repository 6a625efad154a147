/*
 * Maps a status record to JSON, with two flags kept in private nullable properties behind public
 * bool wrappers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public  class Status : LBModel
	{
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name { get; set; }

		/// <summary>
		/// Reads false when the JSON lacked isDefault; setting it, even to false, makes the flag
		/// appear in later serialization.
		/// </summary>
		[JsonIgnore]
		public bool isDefault
		{
			get { return _isDefault ?? default(bool); }
			set { _isDefault = value; }
		}

		[JsonProperty("isDefault", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _isDefault { get; set; }

		[JsonIgnore]
		public bool isInitialStatus
		{
			get { return _isInitialStatus ?? default(bool); }
			set { _isInitialStatus = value; }
		}

		[JsonProperty("isInitialStatus", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _isInitialStatus { get; set; }

		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		public override string getID()
		{
			return id;
		}
			
	}

}
