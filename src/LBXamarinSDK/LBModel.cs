/*
 * Base for the JSON models; getID returns an empty string unless overridden.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace LBXamarinSDK
{
	public abstract class LBModel
	{
		public virtual string getID ()
		{
			return "";
		}
	}
}
