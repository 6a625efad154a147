/*
 * Exception carrying an HTTP-style status code, either given directly or taken from the message
 * text.
 */
using System;
using System.Text.RegularExpressions;

namespace LBXamarinSDK
{
	internal class RestException : Exception
	{
		/// <summary>
		/// The status code that the server returned
		/// </summary>
		/// <value>The status code.</value>
		public int StatusCode { get; private set; }

		/// <summary>
		/// Takes the first run of three digits anywhere in the text: "Error 404 Not Found" gives
		/// 404, "code 1234" gives 123, and no digits gives 0.
		/// </summary>
		private static int parseStatusCode (string responseString)
		{
			string statusCode = "[0-9]{3}";

			Regex regex = new Regex (statusCode);
			if (regex.IsMatch (responseString)) {
				int result = int.Parse (regex.Match (responseString).Groups [0].Value);
				return result;
			}

			return 0;
		}

		public RestException (string responseString) : base (responseString)
		{
			StatusCode = parseStatusCode (responseString);

		}

		public RestException (string responseString, int StatusCode) : base (responseString)
		{
			this.StatusCode = StatusCode;
		}
	}
}
