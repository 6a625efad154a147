/*
 * Maps a category record to JSON; parentId uses a private nullable backing property, so it is sent
 * only after being set or read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class Category : LBModel
	{
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name { get; set; }

		[JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
		public string color { get; set; }

		[JsonProperty("icon", NullValueHandling = NullValueHandling.Ignore)]
		public string icon { get; set; }

		/// <summary>
		/// A category with no parent in its JSON reads 0 here, which this property cannot tell
		/// apart from a parent id of 0.
		/// </summary>
		[JsonIgnore]
		public double parentId
		{
			get { return _parentId ?? default(double); }
			set { _parentId = value; }
		}

		[JsonProperty("parentId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _parentId { get; set; }

		[JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
		public string code { get; set; }

		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		public override string getID()
		{
			return id;
		}
	}
}
