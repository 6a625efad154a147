/*
 * Describes an access token record that maps to and from JSON through Newtonsoft.Json attributes,
 * and can be built straight from a JObject by implicit conversion.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class AccessToken : LBModel
	{
		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		/// <summary>
		/// Reads 0 while _ttl is null; any assignment, even 0, makes _ttl non-null, so "ttl" is
		/// then serialized.
		/// </summary>
		[JsonIgnore]
		public long ttl
		{
			get { return _ttl ?? default(long); }
			set { _ttl = value; }
		}

		[JsonProperty("ttl", NullValueHandling = NullValueHandling.Ignore)]
		public long? _ttl { get; set; }

		[JsonIgnore]
		public DateTime created
		{
			get { return _created ?? default(DateTime); }
			set { _created = value; }
		}

		[JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? _created { get; set; }

		[JsonProperty("userID", NullValueHandling = NullValueHandling.Ignore)]
		public string userID { get; set; }

		public override string getID()
		{
			return id;
		}

		/// <summary>
		/// Round-trips through JSON text; a null JObject yields a null AccessToken.
		/// </summary>
		public static implicit operator AccessToken(JObject jObj)
		{
			if (jObj == null)
				return null;
			else
				return JsonConvert.DeserializeObject<AccessToken>(jObj.ToString());
		}	
	}
}
