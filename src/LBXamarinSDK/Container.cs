/*
 * Minimal JSON model carrying only an id, which getID returns.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class Container : LBModel
	{

		[JsonProperty ("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id {
			get;
			set;
		}

		public override string getID ()
		{
			return id;
		}
	}

}
