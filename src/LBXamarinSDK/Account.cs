/*
 * Holds an account's fields as a JSON-mapped model. Each optional bool, number and date is kept in
 * a private nullable property that Json.NET reads and writes through its JsonProperty attribute,
 * while a public non-nullable wrapper marked JsonIgnore exposes it to callers. A field missing
 * from incoming JSON leaves the backing value null, so it is omitted again when the object is
 * serialized.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class Account : LBModel
	{
		[JsonProperty("firstName", NullValueHandling = NullValueHandling.Ignore)]
		public string firstName { get; set; }

		[JsonProperty("lastName", NullValueHandling = NullValueHandling.Ignore)]
		public string lastName { get; set; }

		/// <summary>
		/// Returns false while the backing value is null; any set, including false, makes it
		/// non-null, so "active" is then written to JSON.
		/// </summary>
		[JsonIgnore]
		public bool active
		{
			get { return _active ?? default(bool); }
			set { _active = value; }
		}

		[JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _active { get; set; }

		[JsonIgnore]
		public bool locked
		{
			get { return _locked ?? default(bool); }
			set { _locked = value; }
		}

		[JsonProperty("locked", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _locked { get; set; }

		/// <summary>
		/// Stored as a double: a JSON value of 3 reads as 3.0, and an absent field reads as 0.
		/// </summary>
		[JsonIgnore]
		public double badPasswordCount
		{
			get { return _badPasswordCount ?? default(double); }
			set { _badPasswordCount = value; }
		}

		[JsonProperty("badPasswordCount", NullValueHandling = NullValueHandling.Ignore)]
		private double? _badPasswordCount { get; set; }

		/// <summary>
		/// Reads DateTime.MinValue, the default DateTime, when the JSON carried no value.
		/// </summary>
		[JsonIgnore]
		public DateTime lastBadPasswordAttempt
		{
			get { return _lastBadPasswordAttempt ?? default(DateTime); }
			set { _lastBadPasswordAttempt = value; }
		}

		[JsonProperty("lastBadPasswordAttempt", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _lastBadPasswordAttempt { get; set; }

		[JsonIgnore]
		public bool changePasswordRequired
		{
			get { return _changePasswordRequired ?? default(bool); }
			set { _changePasswordRequired = value; }
		}

		[JsonProperty("changePasswordRequired", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _changePasswordRequired { get; set; }

		[JsonProperty("realm", NullValueHandling = NullValueHandling.Ignore)]
		public string realm { get; set; }

		[JsonProperty("username", NullValueHandling = NullValueHandling.Ignore)]
		public string username { get; set; }

		[JsonProperty("password", NullValueHandling = NullValueHandling.Ignore)]
		public string password { get; set; }

		[JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
		public string email { get; set; }

		[JsonIgnore]
		public bool emailVerified
		{
			get { return _emailVerified ?? default(bool); }
			set { _emailVerified = value; }
		}

		[JsonProperty("emailVerified", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _emailVerified { get; set; }

		[JsonProperty("verificationToken", NullValueHandling = NullValueHandling.Ignore)]
		public string verificationToken { get; set; }

		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		/// <summary>
		/// Returns id, which is null until it is set or read from JSON.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
