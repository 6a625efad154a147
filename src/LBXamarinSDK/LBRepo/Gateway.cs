using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK.LBRepo
{
	/// <summary>
	/// Sends every LBRepo call to the server address that the app sets once at start.
	/// </summary>
	public static class Gateway
	{
		private static readonly HttpClient client = new HttpClient();

		private static Uri serverBaseURL;

		/// <summary>
		/// The calls' paths are appended to this address as they are, so it ends with a slash
		/// (such as http://127.0.0.1:3004/api/).
		/// </summary>
		public static void SetServerBaseURL(Uri url)
		{
			serverBaseURL = url;
		}

		/// <summary>
		/// Null parameters are left out of the query. The body is sent only for POST, PUT and
		/// PATCH. A non-success status throws a RestException, except for a bool (HEAD), which
		/// reads the success itself.
		/// </summary>
		public static async Task<T> PerformRequest<T>(string url, string body, string method, IDictionary<string,string> parameters)
		{
			string query = string.Join("&", parameters.Where(p => p.Value != null).Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
			var request = new HttpRequestMessage(new HttpMethod(method), serverBaseURL.AbsoluteUri + url + (query == "" ? "" : "?" + query));
			if (method == "POST" || method == "PUT" || method == "PATCH")
				request.Content = new StringContent(body, Encoding.UTF8, "application/json");

			using (var response = await client.SendAsync(request).ConfigureAwait(false))
			{
				if (typeof(T) == typeof(bool))
					return (T)(object)response.IsSuccessStatusCode;

				string text = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
					throw new RestException(text, (int)response.StatusCode);

				if (typeof(T) == typeof(string))
					return (T)(object)text;
				if (typeof(T) == typeof(object))
					return (T)(object)JToken.Parse(text);
				return JsonConvert.DeserializeObject<T>(text);
			}
		}
	}
}
