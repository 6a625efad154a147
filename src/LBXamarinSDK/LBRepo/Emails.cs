using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK.LBRepo
{
	/// <inheritdoc />
	public class Emails: CRUDInterface<Email>
	{
		
	}
}
