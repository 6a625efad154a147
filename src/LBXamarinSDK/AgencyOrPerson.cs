/*
 * LoopBack model for an agency or person, keyed by id, with both fields left out of serialised
 * JSON when null.
 */
using Newtonsoft.Json;

namespace LBXamarinSDK
{
	public class AgencyOrPerson : LBModel
	{
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name { get; set; }

		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		public override string getID()
		{
			return id;
		}
	}
}
